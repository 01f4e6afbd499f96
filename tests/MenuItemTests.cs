/*
 * Exercises the MenuItem wrapper: creating and editing an item, nesting child items, and raising
 * Click and Popup. Record hooks one handler to both events, checks that EventArgs is null, and
 * collects each sender, an object[] of the wrapper and the event name, in the order raised.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xunit;

namespace MainMenu.Tests {
	public class MenuItemTests {
		/// <summary>
		/// Exposes the protected OnPopup so a test can raise Popup without opening a menu.
		/// </summary>
		class OpenableItem : System.Windows.Forms.MenuItem {
			public void Open() { OnPopup(EventArgs.Empty); }
		}

		static List<object[]> Record(MenuItem wrapper) {
			var raised = new List<object[]>();
			EventHandler record = (sender, e) => { Assert.Null(e); raised.Add((object[])sender); };
			wrapper.Click += record;
			wrapper.Popup += record;
			return raised;
		}

		[Fact]
		public void NewItemIsMadeAndEdited() {
			var item = new MenuItem();
			// The second and third arguments set Enabled and Checked, here false and true.
			item.NewMenuItem("Open", false, true, false, false);
			Assert.Equal("Open", item.ControlRef.Text);
			Assert.False(item.ControlRef.Enabled);
			Assert.True(item.ControlRef.Checked);
			item.Text = "Save";
			item.Enabled = true;
			item.Checked = false;
			Assert.Equal("Save", item.ControlRef.Text);
			Assert.True(item.Enabled);
			Assert.False(item.ControlRef.Checked);
		}

		[Fact]
		public void ChildItemsAreNested() {
			var item = new MenuItem();
			item.NewMenuItem("File", true, false, false, false);
			var a = new System.Windows.Forms.MenuItem("A");
			var b = new System.Windows.Forms.MenuItem("B");
			var c = new System.Windows.Forms.MenuItem("C");
			item.AddMenuItem(a);
			item.AddMenuItem(b);
			item.AddMenuItem(c);
			Assert.Same(c, item.GetMenuItem(2));
			item.RemoveMenuItem(a);
			// Once A is removed, B sits at index 0, leaving only C.
			item.RemoveMenuItemAt(0);
			Assert.Equal(1, item.MenuCount);
			Assert.Equal(new[] { c }, item.ControlRef.MenuItems.Cast<System.Windows.Forms.MenuItem>());
		}

		[Fact]
		public void ClickIsRaisedWithWrapperAndName() {
			var item = new MenuItem();
			var raised = Record(item);
			item.NewMenuItem("Open", true, false, false, true);
			item.ControlRef.PerformClick();
			Assert.Equal(new object[] { item, "Click" }, Assert.Single(raised));
		}

		[Fact]
		public void ClickIsRaisedOnlyWhenHooked() {
			var item = new MenuItem();
			var raised = Record(item);
			// With the last argument false, Click is not hooked and the first click records
			// nothing. Each AddClickEvent adds another hook, so two calls give two records per
			// click.
			item.NewMenuItem("Open", true, false, true, false);
			item.ControlRef.PerformClick();
			Assert.Empty(raised);
			item.AddClickEvent();
			item.AddClickEvent();
			item.ControlRef.PerformClick();
			Assert.Equal(2, raised.Count);
		}

		[Fact]
		public void WrapperFollowsTheClickedItem() {
			var item = new MenuItem();
			string clicked = null;
			item.Click += (sender, e) => clicked = item.Text;
			item.NewMenuItem("First", true, false, false, true);
			var first = item.ControlRef;
			item.NewMenuItem("Second", true, false, false, true);
			// Handling the click points the wrapper back at the clicked item, so Text reads First
			// and ControlRef is first again.
			first.PerformClick();
			Assert.Equal("First", clicked);
			Assert.Same(first, item.ControlRef);
		}

		[Fact]
		public void PopupIsRaisedWithWrapperAndName() {
			var item = new MenuItem();
			var raised = Record(item);
			var opened = new OpenableItem();
			// Assigning ControlRef hooks nothing, so Popup reaches the wrapper only after
			// AddPopupEvent.
			item.ControlRef = opened;
			opened.Open();
			Assert.Empty(raised);
			item.AddPopupEvent();
			opened.Open();
			Assert.Equal(new object[] { item, "Popup" }, Assert.Single(raised));
		}
	}
}
