/*
 * Contract for the public page. The view raises two events, and a handler fills the menu and the
 * article fields.
 */
namespace Portfolio.IViews
{
    using System;
    using System.Collections.Generic;
    using Portfolio.Entities;

    /// <summary>
    /// Widok strony publicznej: górne menu i artykuł klikniętej pozycji
    /// </summary>
    public interface IDefaultView
    {
        event EventHandler<EventArgs> LoadMenuTop;
        event EventHandler<EventArgs> ClickItemMenuTop;

        /// <summary>
        /// Must be set before ClickItemMenuTop is raised, because the handler reads it.
        /// </summary>
        int IdItemMenu { get; }
        IList<ArticleCategory> MenuTopList { set; }
        string TitleArticle { set; }
        string SubTitleArticle { set; }
        string TextArticle { set; }
        string SubTextArticle { set; }
    }
}
