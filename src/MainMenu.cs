using System.Windows.Forms;

namespace MainMenu {
	/// <summary>
	/// Wraps one Windows Forms MainMenu plus two fixed-size caches. Nothing creates the wrapped
	/// menu up front, so call NewMainMenu or GetMainMenu (or set ControlRef) before any member that
	/// touches it.
	/// </summary>
	public class MainMenu {
		internal static double version = 1.0;
		/// <summary>
		/// Main Menu
		/// </summary>
		private System.Windows.Forms.MainMenu mmenu;
		/// <summary>
		/// Saving MenuItems
		/// </summary>
		private System.Windows.Forms.MenuItem[] saveditems;
		/// <summary>
		/// Saving Main Menus
		/// </summary>
		private System.Windows.Forms.MainMenu[] savedmenus;
        /// <summary>
        /// Class Consturctor
        /// </summary>
        /// <param name="cachesize">the size of cache</param>
		public MainMenu(int cachesize) {
        	// Both caches share one size and never grow; a slot index must be in 0..cachesize-1 or
        	// the array throws. A negative size throws here.
        	saveditems=new System.Windows.Forms.MenuItem[cachesize];
			savedmenus=new System.Windows.Forms.MainMenu[cachesize];
		}
        public void AddMainMenu(Form frm) {
        	// Assigns whatever is currently wrapped, so before NewMainMenu or GetMainMenu this
        	// sets the form's menu to null.
        	frm.Menu=mmenu;
        }
		/// <summary>
		/// Add a new MenuItem to MainMenu
		/// </summary>
		/// <param name="menuitem">The MenuItem you want to add to MainMenu</param>
		public void AddMenuItem(System.Windows.Forms.MenuItem menuitem) {
			mmenu.MenuItems.Add(menuitem);
		}
		/// <summary>
		/// Gets Main Menu
		/// </summary>
		/// <param name="frm">Target Form</param>
		public void GetMainMenu(Form frm) {
			// Reads the form's menu, which is null when the form has none, and every later menu
			// call would then throw.
			mmenu=frm.Menu;
		}
		/// <summary>
		/// Gets a MenuItem from MainMenu with index
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>MenuItem</returns>
		public System.Windows.Forms.MenuItem GetMenuItem(int index) {
			return mmenu.MenuItems[index];
		}
		/// <summary>
		/// Creates a new MainMenu.
		/// </summary>
		public void NewMainMenu() {
			mmenu=new System.Windows.Forms.MainMenu();
		}
		/// <summary>
		/// Removes a MenuItem from MainMenu
		/// </summary>
		/// <param name="menuitem">The MenuItem you want to remove</param>
		public void RemoveMenuItem(System.Windows.Forms.MenuItem menuitem) {
			mmenu.MenuItems.Remove(menuitem);
		}
		/// <summary>
		/// Removes a MenuItem from MainMenu with index
		/// </summary>
		/// <param name="index">index of MenuItem</param>
		public void RemoveMenuItemAt(int index) {
			mmenu.MenuItems.RemoveAt(index);
		}
		/// <summary>
		/// Saves the MainMenu
		/// </summary>
		/// <param name="mainmenu">Target MainMenu</param>
		/// <param name="index">index of Cache</param>
		public void SaveMainMenu(System.Windows.Forms.MainMenu mainmenu, int index) {
			// Overwrites the slot without disposing its old menu; storing null just clears it.
			savedmenus[index]=mainmenu;
		}
		/// <summary>
		/// Saves the MenuItem
		/// </summary>
		/// <param name="menuitem">Target MenuItem</param>
		/// <param name="index">index of Cache</param>
		public void SaveMenuItem(System.Windows.Forms.MenuItem menuitem, int index) {
			saveditems[index]=menuitem;
		}
		/// <summary>
		/// Gets the Cached MainMenu
		/// </summary>
		/// <param name="index">index of Cache</param>
		/// <returns>Cached MainMenu</returns>
		public System.Windows.Forms.MainMenu SavedMainMenu(int index) {
			// An unused slot returns null rather than throwing.
			return savedmenus[index];
		}
		/// <summary>
		/// Gets the Cached MenuItem
		/// </summary>
		/// <param name="index">index of Cache</param>
		/// <returns>Cached MenuItem</returns>
		public System.Windows.Forms.MenuItem SavedMenuItem(int index) {
			return saveditems[index];
		}
		/// <summary>
		/// Gets or sets the underlying MainMenu.
		/// </summary>
		public System.Windows.Forms.MainMenu ControlRef {
			get { return mmenu; }
			set { mmenu=value; }
		}
		/// <summary>
		/// Gets the version of MainMenu.dll
		/// </summary>
		public double DllVersion {
			get { return version; }
		}
		/// <summary>
		/// Gets count of MenuItems in the MainMenu
		/// </summary>
		public int MenuCount {
			// Throws while no menu is wrapped instead of returning zero.
			get { return mmenu.MenuItems.Count; }
		}
	}
}
