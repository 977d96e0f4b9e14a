/*
 * Connects the default page's view events to the top-menu business logic. The constructor stores
 * the view, creates a MenuTopBL and subscribes both handlers. Loading the menu fills the view's
 * menu list. Clicking an item fetches the article for the view's selected item id and copies its
 * four text fields into the view. Any failure goes only to debug output and leaves the view's
 * fields unchanged.
 */
namespace Portfolio.Presenters
{
    using System;
    using System.Diagnostics;
    using Portfolio.BL.Articles;
    using Portfolio.Entities;
    using Portfolio.IViews;
    using Portfolio.Presenters.Interfaces;
    using Portfolio.BL.Menu;
using Portfolio.IViews.Admin;
using Portfolio.BL.Interfaces;

    public class DefaultPresenter : IDefaultPresenter
    {
        IDefaultView _view;
        IMenuTopBL _menuTopBL;


        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public DefaultPresenter(IDefaultView view)
        {
            _view = view;
            _menuTopBL = new MenuTopBL();
            // Runs after both fields are set, because the handlers it subscribes read _view and
            // _menuTopBL.
            this.Initialize();
        }

        /// <summary>
        /// Obsługa zdarzeń po wygenerowaniu formatki - wszystkie zdarzenia podpięte pod metody tej klasy powinny się nazywać "_viewZdarzeniePochodzeZeViewInterface"
        /// </summary>
        public void Initialize()
        {
            _view.LoadMenuTop += new EventHandler<EventArgs>(_viewLoadMenuTop);
            _view.ClickItemMenuTop += new EventHandler<EventArgs>(_viewClickMenuTop);
        }

        void _viewClickMenuTop(object sender, EventArgs e)
        {
            try
            {
                // The view must already hold IdItemMenu. If this returns null, the next line
                // throws and the catch below handles it.
                MenuTopArticleV _menuTopArticle = _menuTopBL.ReturnArticleByMenuItem(_view.IdItemMenu);

                _view.TitleArticle = _menuTopArticle.Title;
                _view.TextArticle = _menuTopArticle.Text;
                _view.SubTitleArticle = _menuTopArticle.SubTitle;
                _view.SubTextArticle = _menuTopArticle.SubText;


            }
            catch (Exception ex)
            {
                // The user sees no error message here.
                Debug.WriteLine(ex.Message);
            }
        }

        void _viewLoadMenuTop(object sender, EventArgs e)
        {
            try
            {
                _view.MenuTopList = _menuTopBL.ReturnMenuTop();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }
    }
}
