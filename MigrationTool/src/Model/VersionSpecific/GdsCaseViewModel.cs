using CommonApi;

namespace MigrationTool.Model.VersionSpecific
{
    /// <summary>
    /// A case read from a workbook row: a view model whose Case is the v1.8 case file that holds
    /// it.
    /// </summary>
    public class GdsCaseViewModel : ViewModelBase
    {
    }
}
