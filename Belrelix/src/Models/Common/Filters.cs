namespace Belrelix.Models.Common
{
    /// <summary>
    /// Empty filter models; the list requests send them serialized, as "{}", under the filter key.
    /// </summary>
    public class Filters { }
    public class DataSourceRequest { }
    public class BuilderDataModel { }
}
