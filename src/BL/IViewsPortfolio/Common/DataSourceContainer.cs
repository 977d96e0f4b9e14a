namespace Portfolio.IViews.Common
{
    /// <summary>
    /// Źródło danych listy rozwijanej: pole tekstu, pole wartości, dane i wybrana wartość
    /// </summary>
    public class DataSourceContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceContainer" /> class.
        /// </summary>
        public DataSourceContainer(string dataTextField, string dataValueField, object dataSource)
            : this(dataTextField, dataValueField, dataSource, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataSourceContainer" /> class.
        /// </summary>
        public DataSourceContainer(string dataTextField, string dataValueField, object dataSource, object selectedValue)
        {
            DataTextField = dataTextField;
            DataValueField = dataValueField;
            DataSource = dataSource;
            SelectedValue = selectedValue;
        }

        public string DataTextField { get; private set; }
        public string DataValueField { get; private set; }
        public object DataSource { get; private set; }
        public object SelectedValue { get; private set; }
    }
}
