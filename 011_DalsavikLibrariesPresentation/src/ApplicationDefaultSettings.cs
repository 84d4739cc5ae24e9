using System.Transactions;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;
using Context = Dalsavik.Libraries.Translation.Key;

namespace Dalsavik.Libraries.Presentation {
}
