// Stand-in for Telerik UI for WPF, which no registry serves: only the RadGridView members that Window1 uses.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls {
	public class RadGridView : ItemsControl {
		/// <summary>
		/// Holds only combo-box columns in this stub, while Telerik's Columns accepts any kind of
		/// GridViewColumn.
		/// </summary>
		public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

		public event EventHandler<RowLoadedEventArgs> RowLoaded;

		protected override DependencyObject GetContainerForItemOverride() {
			return new GridViewRow();
		}

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			var row = (GridViewRow)element;
			foreach (var column in Columns)
				row.Cells.Add(new GridViewCell(column));
			// In this stub, RowLoaded is raised only for data rows, each time a row's Loaded event
			// fires; Telerik also raises it for header, footer and new-item rows.
			row.Loaded += (sender, e) => RowLoaded?.Invoke(this, new RowLoadedEventArgs(row));
		}
	}

	public class GridViewColumnCollection : Collection<GridViewComboBoxColumn> {
		public GridViewComboBoxColumn this[string uniqueName] {
			get { return this.First(column => column.UniqueName == uniqueName); }
		}
	}

	public class GridViewComboBoxColumn {
		public string UniqueName { get; set; }
		public Binding DataMemberBinding { get; set; }
		public string SelectedValueMemberPath { get; set; }
		public string DisplayMemberPath { get; set; }
		public IEnumerable ItemsSource { get; set; }
	}
}

namespace Telerik.Windows.Controls.GridView {
	public class RowLoadedEventArgs : EventArgs {
		public RowLoadedEventArgs(GridViewRowItem row) {
			Row = row;
		}

		public GridViewRowItem Row { get; private set; }
	}

	public class GridViewRowItem : StackPanel {
		public GridViewRowItem() {
			Orientation = Orientation.Horizontal;
		}

		public UIElementCollection Cells {
			get { return Children; }
		}
	}

	public class GridViewRow : GridViewRowItem {
	}

	public class GridViewCellBase : ContentControl {
	}

	public class GridViewCell : GridViewCellBase {
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(GridViewCell),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		readonly GridViewComboBoxColumn column;
		ComboBox editor;

		public GridViewCell(GridViewComboBoxColumn column) {
			this.column = column;
			SetBinding(ValueProperty, column.DataMemberBinding);
			ShowValue();
		}

		public bool IsInEditMode {
			get { return editor != null; }
		}

		public void BeginEdit() {
			editor = new ComboBox {
				ItemsSource = column.ItemsSource,
				DisplayMemberPath = column.DisplayMemberPath,
				SelectedValuePath = column.SelectedValueMemberPath,
				SelectedValue = GetValue(ValueProperty)
			};
			Content = editor;
			editor.IsDropDownOpen = true;
		}

		public void CommitEdit() {
			SetCurrentValue(ValueProperty, editor.SelectedValue);
			editor = null;
			ShowValue();
		}

		void ShowValue() {
			SetBinding(ContentProperty, new Binding("Value") { Source = this });
		}
	}
}
