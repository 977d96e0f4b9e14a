namespace Portfolio.Entities
{
    /// <summary>
    /// Kategoria artykułów; ArticleCategoryIDID to kategoria nadrzędna (null na najwyższym poziomie)
    /// </summary>
    public class ArticleCategory
    {
        public int ArticleCategoryID { get; set; }
        public int? ArticleCategoryIDID { get; set; }
        public string Name { get; set; }
        public int Status { get; set; }
        public bool Active { get; set; }
        public int Seq { get; set; }
    }
}
