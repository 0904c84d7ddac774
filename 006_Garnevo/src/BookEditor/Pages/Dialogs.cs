using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Page = Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage;

namespace BookEditor.Pages
{
    /// <summary>
    /// A message with up to three buttons: the first confirms, the last cancels.
    /// </summary>
    internal class DialogDlg : Window
    {
        public DialogDlg(string title, string body, string okText = null, string otherText = null, string cancelText = null)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            foreach (var text in new[] { okText, otherText, cancelText }.Where(t => t != null))
            {
                bool confirms = text == okText;
                var button = new Button { Content = text, IsDefault = confirms, IsCancel = text == cancelText };
                button.Click += (s, e) => DialogResult = confirms;
                buttons.Children.Add(button);
            }
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = body, TextWrapping = TextWrapping.Wrap, MaxWidth = 480 });
            panel.Children.Add(buttons);
            Content = panel;
        }
    }

    /// <summary>
    /// Asks for a line of text; TextInput holds it once the dialog is confirmed.
    /// </summary>
    internal class TextInputDlg : Window
    {
        private readonly TextBox input = new TextBox();

        public TextInputDlg(string title, string prompt)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            var ok = new Button { Content = "OK", IsDefault = true };
            ok.Click += (s, e) => DialogResult = true;
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = prompt });
            panel.Children.Add(input);
            panel.Children.Add(ok);
            Content = panel;
        }

        public string TextInput
        {
            get { return input.Text; }
        }
    }

    /// <summary>
    /// Edits a plain page among the pages of its list: the content editor on the page, joined to
    /// its ContentEditorVM as the start joins the main window.
    /// </summary>
    internal class PageEditDlg : Garnevo.Publisher2.UI.ContentEditor.ContentEditorWindow
    {
        public PageEditDlg(Page page, List<BookPage> pages)
        {
            EditedPage = page;
            Pages = pages;
            Title = page.DisplayNumber;
            var editor = new Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorVM(page, pages);
            DataContext = editor;
            editor.AttachView(activeEditor);
            editor.AddCommandBindings(CommandBindings);
            Closed += (sender, e) => editor.Dispose();
        }

        public Page EditedPage { get; private set; }

        public List<BookPage> Pages { get; private set; }
    }

    /// <summary>
    /// Lets the user choose products of a kind; SelectedProducts holds them once confirmed.
    /// </summary>
    internal class ProduitListDlg : Window
    {
        private readonly ListBox products = new ListBox { SelectionMode = SelectionMode.Multiple, DisplayMemberPath = "ProduitReference" };

        public ProduitListDlg()
        {
            var ok = new Button { Content = "OK", IsDefault = true };
            ok.Click += (s, e) => DialogResult = true;
            var panel = new DockPanel();
            DockPanel.SetDock(ok, Dock.Bottom);
            panel.Children.Add(ok);
            panel.Children.Add(products);
            Content = panel;
        }

        /// <summary>
        /// The products the dialog offers.
        /// </summary>
        public IList<Produit> Products { get; } = new List<Produit>();

        public IEnumerable<Produit> SelectedProducts
        {
            get { return products.SelectedItems.Cast<Produit>().ToList(); }
        }

        public bool ShowDlg(ProduitType type)
        {
            products.ItemsSource = Products;
            return ShowDialog() == true;
        }
    }
}
