/*
 * Article row. ArticleCategoryID is a foreign key to ArticleCategory, configured in
 * PortfolioEntities.
 */
namespace Portfolio.Entities
{
    /// <summary>
    /// Artykuł w kategorii
    /// </summary>
    public class Article
    {
        public int ArticleID { get; set; }
        public int ArticleCategoryID { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Text { get; set; }
        public string SubText { get; set; }
        /// <summary>
        /// CommonDictionary lists 1 as published and 2 as draft.
        /// </summary>
        public int Status { get; set; }
        public bool Active { get; set; }
    }
}
