global using DBILibrary = Dalsavik.Libraries.DBILibrary;
global using DBAccess = Dalsavik.Libraries.DBAccess;
global using Translation = Dalsavik.Libraries.Translation;
