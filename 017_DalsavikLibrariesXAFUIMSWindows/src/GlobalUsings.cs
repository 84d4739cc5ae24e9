// Distance, Position and Offset are the Drawing ones throughout the arrangers.
global using Dalsavik.Libraries.Drawing;
