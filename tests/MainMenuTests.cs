/*
 * Exercises the MainMenu wrapper: building a menu and attaching it to a form, taking over a form's
 * existing menu, and keeping menus and items in numbered slots sized by the constructor argument.
 * Test parallelization is off for the whole assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MainMenu.Tests {
	public class MainMenuTests {
		[Fact]
		public void NewMenuIsPutOnTheForm() {
			var menu = new MainMenu(2);
			var file = new System.Windows.Forms.MenuItem("File");
			var edit = new System.Windows.Forms.MenuItem("Edit");
			using (var form = new Form()) {
				menu.NewMainMenu();
				menu.AddMenuItem(file);
				menu.AddMenuItem(edit);
				// AddMainMenu makes the wrapped menu the form's own, so form.Menu is ControlRef
				// itself and lists items in the order added.
				menu.AddMainMenu(form);
				Assert.Same(menu.ControlRef, form.Menu);
				Assert.Equal(new[] { file, edit }, form.Menu.MenuItems.Cast<System.Windows.Forms.MenuItem>());
				Assert.Equal(2, menu.MenuCount);
			}
		}

		[Fact]
		public void FormsExistingMenuIsTakenOver() {
			var a = new System.Windows.Forms.MenuItem("A");
			var b = new System.Windows.Forms.MenuItem("B");
			var c = new System.Windows.Forms.MenuItem("C");
			using (var form = new Form { Menu = new System.Windows.Forms.MainMenu(new[] { a, b, c }) }) {
				var menu = new MainMenu(1);
				// The form's menu is adopted rather than copied, so the removals below show up in
				// form.Menu.
				menu.GetMainMenu(form);
				Assert.Same(b, menu.GetMenuItem(1));
				menu.RemoveMenuItem(a);
				// After A is removed the list is B, C, so index 1 is C and only B is left.
				menu.RemoveMenuItemAt(1);
				Assert.Equal(1, menu.MenuCount);
				Assert.Equal(new[] { b }, form.Menu.MenuItems.Cast<System.Windows.Forms.MenuItem>());
			}
		}

		[Fact]
		public void SlotsKeepMenusAndItems() {
			var menu = new MainMenu(2);
			var saved = new System.Windows.Forms.MainMenu();
			var item = new System.Windows.Forms.MenuItem("Saved");
			menu.SaveMainMenu(saved, 1);
			menu.SaveMenuItem(item, 0);
			Assert.Same(saved, menu.SavedMainMenu(1));
			Assert.Same(item, menu.SavedMenuItem(0));
			// Main-menu slots and item slots are separate, so the slots not written here stay
			// null.
			Assert.Null(menu.SavedMainMenu(0));
			Assert.Null(menu.SavedMenuItem(1));
			menu.SaveMainMenu(null, 1);
			Assert.Null(menu.SavedMainMenu(1));
		}

		[Fact]
		public void SlotIndexOutsideCacheSizeThrows() {
			var menu = new MainMenu(2);
			// A size of 2 gives slots 0 and 1, so index 2 throws for both saving and reading.
			Assert.Throws<IndexOutOfRangeException>(() => menu.SaveMenuItem(null, 2));
			Assert.Throws<IndexOutOfRangeException>(() => menu.SavedMainMenu(2));
		}
	}
}
