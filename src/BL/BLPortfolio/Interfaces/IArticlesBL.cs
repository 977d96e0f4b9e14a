namespace Portfolio.BL.Interfaces
{
    using System.Collections.Generic;
    using Portfolio.Entities;

    /// <summary>
    /// Operacje na artykułach
    /// </summary>
    public interface IArticlesBL
    {
        /// <summary>
        /// Artykuły według filtrów (null = dowolny), posortowane
        /// </summary>
        IList<ArtilcesGridV> ReturnArticleBySearch(string title, int? articleCategoryId, int? status, bool? active, string sortExpression, string sortDirection);

        /// <summary>
        /// Artykuł o podanym id
        /// </summary>
        ArtilcesGridV ReturnArticleById(int id);

        /// <summary>
        /// Dodaje artykuł i zwraca jego id
        /// </summary>
        int InsertArticle(Article article);

        /// <summary>
        /// Zapisuje zmiany artykułu
        /// </summary>
        void UpdateArticle(Article article);

        /// <summary>
        /// Usuwa artykuł o id podanego
        /// </summary>
        void DeleteArticle(Article article);

        /// <summary>
        /// Słownik statusów
        /// </summary>
        Dictionary<int, string> ReturnStatusEnum();

        /// <summary>
        /// Słownik aktywności
        /// </summary>
        Dictionary<bool, string> ReturnActiveEnum();

        /// <summary>
        /// Rozmiary strony listy artykułów
        /// </summary>
        Dictionary<int, string> ReturnPageSizeEnum();
    }
}
