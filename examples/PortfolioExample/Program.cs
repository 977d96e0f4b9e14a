/*
 * Console demo of the public page. Given exactly five arguments, it first stores a new category
 * and an article in it. It then builds the console view, hands it to a DefaultPresenter and calls
 * Show, which prints the top menu and, under each item, that item's article.
 */
namespace Portfolio.Example
{
    using System;
    using System.Collections.Generic;
    using Portfolio.BL.ArticleCategories;
    using Portfolio.BL.Articles;
    using Portfolio.Entities;
    using Portfolio.IViews;
    using Portfolio.Presenters;

    /// <summary>
    /// Przykład: z pięcioma argumentami dodaje kategorię z artykułem, potem pokazuje stronę publiczną
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Punkt wejścia
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length == 5)
            {
                // The category sets no parent, Status 1 and Active true, so it matches the
                // top-menu filter in MenuTopBL.ReturnMenuTop and is listed by Show. Its id comes
                // back from Execute.
                int _categoryId = new ArticleCategoryOperBL(0).InsertArticleCategory(new ArticleCategory { Name = args[0], Status = 1, Active = true });
                new ArticlesBL().InsertArticle(new Article { ArticleCategoryID = _categoryId, Title = args[1], SubTitle = args[2], Text = args[3], SubText = args[4], Status = 1, Active = true });
            }
            // Show raises both events without null checks, so they need handlers before it runs.
            // The presenter is the only object given the view beforehand.
            ConsoleDefaultView _view = new ConsoleDefaultView();
            new DefaultPresenter(_view);
            _view.Show();
        }
    }

    /// <summary>
    /// Strona publiczna w konsoli: górne menu i artykuł każdej pozycji
    /// </summary>
    public class ConsoleDefaultView : IDefaultView
    {
        public event EventHandler<EventArgs> LoadMenuTop, ClickItemMenuTop;
        public int IdItemMenu { get; private set; }
        public IList<ArticleCategory> MenuTopList { get; set; }
        /// <summary>
        /// Setters print at once with two spaces of indent, so the order of assignment decides the
        /// order of output.
        /// </summary>
        public string TitleArticle { set { Console.WriteLine("  " + value); } }
        public string SubTitleArticle { set { Console.WriteLine("  " + value); } }
        public string TextArticle { set { Console.WriteLine("  " + value); } }
        public string SubTextArticle { set { Console.WriteLine("  " + value); } }

        /// <summary>
        /// Ładuje menu i klika każdą pozycję
        /// </summary>
        public void Show()
        {
            LoadMenuTop(this, EventArgs.Empty);
            // MenuTopList is read only after LoadMenuTop returns, so a handler must have filled it
            // by then.
            foreach (ArticleCategory _item in MenuTopList)
            {
                Console.WriteLine(_item.ArticleCategoryID + " " + _item.Name);
                // Set before each click so the handler reads the category being clicked. For
                // example, the line "3 News" is followed by the indented article of category 3.
                IdItemMenu = _item.ArticleCategoryID;
                ClickItemMenuTop(this, EventArgs.Empty);
            }
        }
    }
}
