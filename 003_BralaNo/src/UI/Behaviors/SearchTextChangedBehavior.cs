using Xamarin.Forms;

namespace BralaNo.UI.Behaviors
{
    // Поведения позволяют расширить функциональность пользовательских интерфейсных элементов
    public class SearchTextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar searchBar)
        {
            base.OnAttachedTo(searchBar);
            searchBar.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(SearchBar searchBar)
        {
            base.OnDetachingFrom(searchBar);
            // Метод отписки от событий
            // Его необходимо переопределить для высвобождения ресурсов
            searchBar.TextChanged -= OnTextChanged;
        }


        /// <summary>
        /// Runs the search command on every keystroke with the new text, so results filter as the
        /// user types. Nothing happens when no command is bound.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            SearchBar searchBar = (SearchBar)sender;
            searchBar.SearchCommand?.Execute(e.NewTextValue);
        }
    }
}
