namespace Portfolio.Entities
{
    /// <summary>
    /// Artykuł pokazywany po kliknięciu pozycji górnego menu (wynik zapytania, nie tabela)
    /// </summary>
    public class MenuTopArticleV
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Text { get; set; }
        public string SubText { get; set; }
    }
}
