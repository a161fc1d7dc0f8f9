/*
 * Fills a Telerik RadGridView with seven identical sample people and gives its "Job" combo-box
 * column five job choices. When each row loads, mouse handlers are attached to its cells. The
 * handlers put a cell into edit mode while the pointer is over it and commit the edit when the
 * pointer leaves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace WpfApplication1 {
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : Window {
		public Window1() {
			InitializeComponent();
		}

		private void RadGridView_Loaded(object sender, RoutedEventArgs e) {
			gridView.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<Person>() {
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" },
				new Person() { FirstName = "John", LastName = "Dow", JobName= "AD" }
			};
			// The explicit cast throws if the column keyed "Job" is not a GridViewComboBoxColumn.
			var column = (Telerik.Windows.Controls.GridViewComboBoxColumn)gridView.Columns["Job"];
			column.ItemsSource = new System.Collections.Generic.List<Job>() {
				new Job() {Name = "AD"},
				new Job() {Name = "BD"},
				new Job() {Name = "CD"},
				new Job() {Name = "DD"},
				new Job() {Name = "ED"}
			};
		}

		/// <summary>
		/// Only rows of type GridViewRow get cell handlers; other row types are skipped.
		/// </summary>
		private void gridView_RowLoaded(object sender, Telerik.Windows.Controls.GridView.RowLoadedEventArgs e) {
			if (e.Row is Telerik.Windows.Controls.GridView.GridViewRow) {
				foreach (Telerik.Windows.Controls.GridView.GridViewCellBase cell in e.Row.Cells) {
					cell.MouseEnter += new MouseEventHandler(cell_MouseEnter);
					cell.MouseLeave += new MouseEventHandler(cell_MouseLeave);
				}
			}
		}

		/// <summary>
		/// Senders that are not a GridViewCell are ignored, and CommitEdit runs only when the cell
		/// is actually editing.
		/// </summary>
		void cell_MouseLeave(object sender, MouseEventArgs e) {
			Telerik.Windows.Controls.GridView.GridViewCell cell = sender as Telerik.Windows.Controls.GridView.GridViewCell;
			if (cell != null && cell.IsInEditMode)
				cell.CommitEdit();
		}

		/// <summary>
		/// Any GridViewCell under the pointer starts editing, so merely hovering opens its editor.
		/// </summary>
		void cell_MouseEnter(object sender, MouseEventArgs e) {
			Telerik.Windows.Controls.GridView.GridViewCell cell = sender as Telerik.Windows.Controls.GridView.GridViewCell;
			if (cell != null)
				cell.BeginEdit();
		}
	}
	public class Person {
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string JobName { get; set; }
	}

	public class Job {
		public string Name { get; set; }
	}
}
