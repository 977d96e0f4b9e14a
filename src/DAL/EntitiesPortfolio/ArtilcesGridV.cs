namespace Portfolio.Entities
{
    /// <summary>
    /// Wiersz listy artykułów z nazwą kategorii (wynik zapytania, nie tabela)
    /// </summary>
    public class ArtilcesGridV : Article
    {
        public string CategoryName { get; set; }
    }
}
