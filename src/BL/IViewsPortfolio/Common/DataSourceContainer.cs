namespace Portfolio.IViews.Common
{
    /// <summary>
    /// Źródło danych listy rozwijanej: pole tekstu, pole wartości, dane i wybrana wartość
    /// </summary>
    public class DataSourceContainer
    {
        /// <summary>
        /// Lista bez wybranej wartości
        /// </summary>
        public DataSourceContainer(string dataTextField, string dataValueField, object dataSource)
            : this(dataTextField, dataValueField, dataSource, null)
        {
        }

        /// <summary>
        /// Lista z wybraną wartością
        /// </summary>
        public DataSourceContainer(string dataTextField, string dataValueField, object dataSource, object selectedValue)
        {
            DataTextField = dataTextField;
            DataValueField = dataValueField;
            DataSource = dataSource;
            SelectedValue = selectedValue;
        }

        public string DataTextField { get; }
        public string DataValueField { get; }
        public object DataSource { get; }
        public object SelectedValue { get; }
    }
}
