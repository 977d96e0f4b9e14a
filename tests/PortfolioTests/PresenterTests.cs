/*
 * Drives the admin and public presenters through their view events, with FakeView standing in for
 * every view, and checks what they write back to the view. Data is seeded only through the same
 * presenters: AddCategory and AddArticle raise the insert events, and Menu, Articles and
 * Categories read lists back by name or title. Each test works on its own empty SQLite file, so
 * ids and Seq values start fresh. Filters and ids left out of the values object read back as null
 * or the type's default, which most tests use for "any" or "new".
 */
namespace Portfolio.Tests
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Portfolio.Entities;
    using Portfolio.IViews.Common;
    using Portfolio.Presenters;
    using Portfolio.Presenters.Admin;
    using Xunit;

    /// <summary>
    /// Zadania presenterów, każde na nowym pliku SQLite; dane wprowadzane przez presentery edycji
    /// </summary>
    public class PresenterTests
    {
        public PresenterTests()
        {
            // xUnit builds a new class instance per test, so each test gets its own database. The
            // path goes in the shared static field that every PortfolioEntities reads, and its
            // constructor's EnsureCreated builds the schema in the empty file.
            PortfolioEntities.ConnectionString = "Data Source=" + Path.GetTempFileName();
        }

        [Fact]
        public void LoadMenuTopListsActivePublishedTopCategoriesBySeq()
        {
            // Seq is Max among siblings plus one, so B gets 1 and A gets 2 at top level.
            // Podkategoria is B's child with its own Seq 1.
            AddCategory("Podkategoria", AddCategory("B"));
            AddCategory("A");
            AddCategory("Roboczy", status: 2);
            AddCategory("Nieaktywny", active: false);

            // B comes before A, so the menu follows Seq, not Name. The subcategory, the draft
            // (status 2) and the inactive category are all left out.
            Assert.Equal(new[] { "B", "A" }, Menu());
        }

        [Fact]
        public void InsertedArticleShowsOnClickItemMenuTopWhenNewestActivePublished()
        {
            int _category = AddCategory("A");
            AddArticle(_category, "Stary");
            // Nowy is inserted after Stary, so it counts as newest. The draft and inactive
            // articles come later still and must be skipped.
            AddArticle(_category, "Nowy");
            AddArticle(_category, "Roboczy", status: 2);
            AddArticle(_category, "Nieaktywny", active: false);

            FakeView _view = FakeView.For<DefaultPresenter>(new { IdItemMenu = _category }).Raise("ClickItemMenuTop");

            // AddArticle suffixes each text field with +, ++ or +++, so four matching values show
            // that all fields come from one row.
            Assert.Equal(new[] { "Nowy", "Nowy+", "Nowy++", "Nowy+++" }, new[] { _view["TitleArticle"], _view["SubTitleArticle"], _view["TextArticle"], _view["SubTextArticle"] });
        }

        [Fact]
        public void ArticlesLoadFieldsSearchFillsDropDowns()
        {
            FakeView _view = FakeView.For<AdminArticlesPresenter>().Raise("LoadFieldsSearch");

            // For articles, the page size source maps key 50 to "50" and preselects 15. The
            // categories test expects key 2 and selection 1 instead.
            Assert.Equal(new object[] { "Roboczy", "Nieaktywny", "50", 15 }, new[] { Item(_view, "StatusDataSource", 2), Item(_view, "ActiveDataSource", false), Item(_view, "PageSizeDataSource", 50), Source(_view, "PageSizeDataSource").SelectedValue });
        }

        [Fact]
        public void ArticlesSearchFiltersAndSorts()
        {
            int _a = AddCategory("A");
            AddArticle(_a, "Alfa");
            AddArticle(_a, "Beta", status: 2);
            // Alfa is published in A, Beta is a draft in A, and Gamma is inactive in B.
            AddArticle(AddCategory("B"), "Gamma", active: false);

            // The category filter keeps Alfa and Beta, and Title DESC puts Beta first.
            Assert.Equal(new[] { "Beta", "Alfa" }, Articles(new { SearchCategories = _a, SortExpression = "Title", SortDirection = "DESC" }));
            Assert.Equal(new[] { "Alfa", "Gamma" }, Articles(new { SearchStatus = 1 }));
            Assert.Equal(new[] { "Gamma" }, Articles(new { SearchActive = false }));
            // The title filter matches a substring, so "lf" finds Alfa.
            Assert.Equal(new[] { "Alfa" }, Articles(new { SearchTitle = "lf" }));
        }

        [Fact]
        public void DeleteArticleRemovesIt()
        {
            int _category = AddCategory("A");
            AddArticle(_category, "Zostaje");

            // The Article put in the view carries only the id, which is all the delete needs.
            FakeView _view = FakeView.For<AdminArticlesPresenter>(new { Article = new Article { ArticleID = AddArticle(_category, "Usuwany") } }).Raise("DeleteArticle");

            Assert.Equal(true, _view["IsArticleDel"]);
            Assert.Equal(new[] { "Zostaje" }, Articles());
        }

        [Fact]
        public void LoadArticleBindsItWithCategoryName()
        {
            IList<ArtilcesGridV> _articles = (IList<ArtilcesGridV>)FakeView.For<AdminEditArticlePresenter>(new { IdArticle = AddArticle(AddCategory("A"), "Alfa") }).Raise("LoadArticle")["ArticleDataBind"];

            Assert.Equal(new[] { "Alfa", "A" }, new[] { Assert.Single(_articles).Title, _articles[0].CategoryName });
        }

        [Fact]
        public void LoadStatusSelectsArticleStatusAndNothingForNewArticle()
        {
            // The article's status 2 is preselected. For id 0 no article exists, so nothing is
            // selected.
            Assert.Equal(2, Source(EditArticle(AddArticle(AddCategory("A"), "Alfa", status: 2), "LoadStatus"), "StatusDataSource").SelectedValue);
            Assert.Null(Source(EditArticle(0, "LoadStatus"), "StatusDataSource").SelectedValue);
        }

        [Fact]
        public void LoadCategoriesListsAllSelectingArticleCategoryAndNothingForNewArticle()
        {
            AddCategory("A");
            int _b = AddCategory("B");

            Assert.Equal(new object[] { "A", "B", _b }, Choices(EditArticle(AddArticle(_b, "Alfa"), "LoadCategories"), "ArticleCategoriesDataSource"));
            // An existing article preselects its category id, while a new one preselects 0 rather
            // than null.
            Assert.Equal(new object[] { "A", "B", 0 }, Choices(EditArticle(0, "LoadCategories"), "ArticleCategoriesDataSource"));
        }

        [Fact]
        public void UpdateArticleSavesIt()
        {
            int _category = AddCategory("A");
            int _id = AddArticle(_category, "Alfa");

            FakeView _view = SaveArticle("UpdateArticle", new Article { ArticleID = _id, ArticleCategoryID = _category, Title = "Omega" });

            Assert.Equal(true, _view["IsArticleUpdated"]);
            // Only Omega remains, so the update replaced the title and did not add a row.
            Assert.Equal(new[] { "Omega" }, Articles());
        }

        [Fact]
        public void InsertExitArticleSavesItWithoutSettingId()
        {
            FakeView _view = SaveArticle("InsertExitArticle", new Article { ArticleCategoryID = AddCategory("A"), Title = "Alfa" });

            // The row is saved, but IdArticle is never written, so the fake returns null for it.
            Assert.Equal(new object[] { true, null }, new[] { _view["IsArticleInsert"], _view["IdArticle"] });
            Assert.Equal(new[] { "Alfa" }, Articles());
        }

        [Fact]
        public void InsertArticleOfMissingCategoryPublishesException()
        {
            // No category with id 9 exists in the fresh database, and the test expects the insert
            // to fail.
            FakeView _view = SaveArticle("InsertArticle", new Article { ArticleCategoryID = 9 });

            // A failed insert never sets IsArticleInsert. The exception text is the operation's
            // prefix followed by the error.
            Assert.Null(_view["IsArticleInsert"]);
            Assert.StartsWith("Błąd podczas dodawania artykułu! ", (string)_view["PublishException"]);
        }

        [Fact]
        public void CategoriesLoadFieldsSearchFillsDropDowns()
        {
            AddCategory("B");
            AddCategory("A");

            FakeView _view = FakeView.For<AdminArticleCategoriesPresenter>().Raise("LoadFieldsSearch");

            // Categories are listed by name (A before B even though B was inserted first), and
            // nothing is preselected.
            Assert.Equal(new object[] { "A", "B", null }, Choices(_view, "ArticleCategoriesDataSource"));
            Assert.Equal(new object[] { "Opublikowany", "Aktywny", "20", 1 }, new[] { Item(_view, "StatusDataSource", 1), Item(_view, "ActiveDataSource", true), Item(_view, "PageSizeDataSource", 2), Source(_view, "PageSizeDataSource").SelectedValue });
        }

        [Fact]
        public void CategoriesSearchFiltersAndSorts()
        {
            int _a = AddCategory("Alfa");
            AddCategory("Beta", status: 2);
            // Alfa and Beta are top-level with Seq 1 and 2. Gamma is Alfa's child, so
            // SearchArticleCategories = Alfa's id returns it.
            AddCategory("Gamma", _a, active: false);

            // Sorting by Name DESC goes through BaseBL.Sort, which looks the column up by property
            // name.
            Assert.Equal(new[] { "Gamma", "Beta", "Alfa" }, Categories(new { SortExpression = "Name", SortDirection = "DESC" }));
            Assert.Equal(new[] { "Gamma" }, Categories(new { SearchArticleCategories = _a }));
            Assert.Equal(new[] { "Beta" }, Categories(new { SearchStatus = 2 }));
            Assert.Equal(new[] { "Gamma" }, Categories(new { SearchActive = false }));
            Assert.Equal(new[] { "Alfa" }, Categories(new { SearchTitle = "lf" }));
        }

        [Fact]
        public void DeleteArticleCategoryOnlyWhenNotInUse()
        {
            int _parent = AddCategory("Nadrzędna");
            int _child = AddCategory("Podkategoria", _parent);
            AddArticle(_child, "Alfa");

            // Pusta has no children or articles, so this delete succeeds. The final list shows it
            // is gone.
            FakeView _view = OnCategory("DeleteArticleCategory", AddCategory("Pusta"));

            // The parent is refused because it has a subcategory, and the child because it has an
            // article. Both set a notice instead of deleting.
            Assert.NotNull(OnCategory("DeleteArticleCategory", _parent)["PublishInformationNotice"]);
            Assert.NotNull(OnCategory("DeleteArticleCategory", _child)["PublishInformationNotice"]);
            Assert.Equal(new[] { "Nadrzędna", "Podkategoria" }, Categories());
        }

        [Fact]
        public void InsertArticleCategoryGoesLastAmongSiblingsAndSetMaxSeqCountsThem()
        {
            int _a = AddCategory("A");
            AddCategory("B");

            // A and B are top-level siblings with Seq 1 and 2, so the maximum is 2. A1 is A's only
            // child, so its maximum is 1.
            Assert.Equal(2, OnCategory("SetMaxSeqArticleCategory", _a)["MaxSeqArticleCategory"]);
            Assert.Equal(1, OnCategory("SetMaxSeqArticleCategory", AddCategory("A1", _a))["MaxSeqArticleCategory"]);
        }

        [Fact]
        public void SetUpSeqSwapsWithSiblingAboveAndKeepsFirst()
        {
            int _a = AddCategory("A");
            AddCategory("B");

            // The starting order is A1, B2, C3. Moving C up swaps it with B, giving A1, C2, B3.
            Assert.Equal(new[] { "A", "C", "B" }, Move("SetUpSeq", AddCategory("C")));
            // A has no sibling above it, so nothing changes, yet the success message is still set.
            Assert.Equal(new[] { "A", "C", "B" }, Move("SetUpSeq", _a));
        }

        [Fact]
        public void SetDownSeqSwapsWithSiblingBelowAndKeepsLast()
        {
            int _a = AddCategory("A");
            AddCategory("B");
            int _c = AddCategory("C");

            // The starting order is A1, B2, C3. Moving A down swaps it with B, giving B1, A2, C3.
            // C is last, so the next call changes nothing.
            Assert.Equal(new[] { "B", "A", "C" }, Move("SetDownSeq", _a));
            Assert.Equal(new[] { "B", "A", "C" }, Move("SetDownSeq", _c));
        }

        [Fact]
        public void LoadArticleCategoryEnablesParentChoiceOnlyWithoutSubcategories()
        {
            int _parent = AddCategory("Nadrzędna");
            FakeView _childView = EditCategory(AddCategory("Podkategoria", _parent), "LoadArticleCategory");

            FakeView _parentView = EditCategory(_parent, "LoadArticleCategory");

            Assert.Equal("Nadrzędna", ((ArticleCategory)_parentView["ArticleCategoryDataBind"]).Name);
            // The parent has a subcategory, so its parent choice is disabled. The childless
            // subcategory keeps it enabled.
            Assert.Equal(new object[] { false, true }, new[] { _parentView["DDLArticleCategoriesEnabled"], _childView["DDLArticleCategoriesEnabled"] });
        }

        [Fact]
        public void LoadFieldsDropDownListLeavesOutEditedCategory()
        {
            int _parent = AddCategory("Nadrzędna");

            FakeView _view = EditCategory(AddCategory("Podkategoria", _parent, status: 2), "LoadFieldsDropDownList");
            FakeView _newView = EditCategory(0, "LoadFieldsDropDownList");

            // The edited category is left out of its own parent choices. Its parent and its status
            // 2 are preselected.
            Assert.Equal(new object[] { "Nadrzędna", _parent, 2 }, Choices(_view, "ArticleCategoriesDataSource").Append(Source(_view, "StatusDataSource").SelectedValue));
            // Id 0 loads no category, so every category is offered and nothing is selected.
            Assert.Equal(new object[] { "Nadrzędna", "Podkategoria", null }, Choices(_newView, "ArticleCategoriesDataSource"));
        }

        [Fact]
        public void UpdateArticleCategorySavesFormFields()
        {
            int _id = AddCategory("Podkategoria", AddCategory("Nadrzędna"), status: 2, active: false);

            // ArticleCategoriesData has no parent id set, so the update moves the subcategory to
            // the top level. It also becomes published and active.
            FakeView _view = FakeView.For<AdminEditArticleCategoryPresenter>(new { IdArticleCategory = _id, ArticleCategoriesData = new ArticleCategory { Name = "Nowa", Status = 1, Active = true } }).Raise("UpdateArticleCategory");

            Assert.Equal(new object[] { _id, "Zapisano kategorię." }, new[] { _view["IdArticleCategory"], _view["PublishInformationSuccess"] });
            Assert.Equal(new[] { "Nadrzędna", "Nowa" }, Menu());
        }

        static int AddCategory(string name, int? parentId = null, int status = 1, bool active = true)
        {
            // The cast throws when the insert wrote no id, so a failed seed stops the calling
            // test.
            return (int)FakeView.For<AdminEditArticleCategoryPresenter>(new { ArticleCategoriesData = new ArticleCategory { Name = name, ArticleCategoryIDID = parentId, Status = status, Active = active } }).Raise("InsertArticleCategory")["IdArticleCategory"];
        }

        static int AddArticle(int categoryId, string title, int status = 1, bool active = true)
        {
            // Articles are seeded published and active unless the test says otherwise.
            FakeView _view = SaveArticle("InsertArticle", new Article { ArticleCategoryID = categoryId, Title = title, SubTitle = title + "+", Text = title + "++", SubText = title + "+++", Status = status, Active = active });

            Assert.Equal(true, _view["IsArticleInsert"]);
            return (int)_view["IdArticle"];
        }

        static FakeView SaveArticle(string eventName, Article article)
        {
            // AtriclesData is spelled to match the view member, because FakeView stores values
            // under the exact member name.
            return FakeView.For<AdminEditArticlePresenter>(new { AtriclesData = article }).Raise(eventName);
        }

        static FakeView EditArticle(int id, string eventName)
        {
            // LoadArticle runs first, so the second event sees the loaded article.
            return FakeView.For<AdminEditArticlePresenter>(new { IdArticle = id }).Raise("LoadArticle").Raise(eventName);
        }

        static FakeView EditCategory(int id, string eventName)
        {
            return FakeView.For<AdminEditArticleCategoryPresenter>(new { IdArticleCategory = id }).Raise(eventName);
        }

        static FakeView OnCategory(string eventName, int id)
        {
            // The category holds only the id, which is all the list events here need.
            return FakeView.For<AdminArticleCategoriesPresenter>(new { ArticleCategory = new ArticleCategory { ArticleCategoryID = id } }).Raise(eventName);
        }

        static IEnumerable<string> Move(string eventName, int id)
        {
            // The success message is checked even on a move at the edge, where the order stays the
            // same.
            Assert.Equal("Zmieniono kolejność kategorii.", OnCategory(eventName, id)["PublishInformationSuccess"]);
            return Categories();
        }

        static IEnumerable<string> Menu()
        {
            return Names(FakeView.For<DefaultPresenter>().Raise("LoadMenuTop")["MenuTopList"]);
        }

        static IEnumerable<string> Articles(object search = null)
        {
            return Names(FakeView.For<AdminArticlesPresenter>(search).Raise("LoadArticlesSortBySearch")["ArticlesDataBind"]);
        }

        static IEnumerable<string> Categories(object search = null)
        {
            return Names(FakeView.For<AdminArticleCategoriesPresenter>(search).Raise("LoadArticleCategoriesSortBySearch")["ArticleCategoriesDataBind"]);
        }

        static IEnumerable<string> Names(object rows)
        {
            // Articles, including ArtilcesGridV rows, yield Title. Any other row must be an
            // ArticleCategory and yields Name.
            return ((IEnumerable<object>)rows).Select(r => r is Article _article ? _article.Title : ((ArticleCategory)r).Name);
        }

        static IEnumerable<object> Choices(FakeView view, string name)
        {
            // The selected value is appended last, so expected arrays end with it. For example, {
            // "A", "B", 0 } means A and B are offered and 0 is selected.
            return Names(Source(view, name).DataSource).Append(Source(view, name).SelectedValue);
        }

        static DataSourceContainer Source(FakeView view, string name)
        {
            return (DataSourceContainer)view[name];
        }

        static object Item(FakeView view, string name, object key)
        {
            // The non-generic indexer returns null for a missing key or a key of another type. So
            // the key must be the source's exact key type, such as 2 or false.
            return ((IDictionary)Source(view, name).DataSource)[key];
        }
    }
}
