namespace Dalsavik.TelvaLix.Controls { public partial class TIGeneralMB3 : xyzzy { } public class ReportViewerControl {} }
