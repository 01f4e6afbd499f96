using System;

namespace MainMenu {
	/// <summary>
	/// Wraps one Windows Forms MenuItem and re-raises its Click and Popup events. The item must be
	/// set through NewMenuItem or ControlRef before any other member is used.
	/// </summary>
	public class MenuItem {
		private System.Windows.Forms.MenuItem mitem;
		private object[] ClickEventObject;
		private object[] PopupEventObject;
		/// <summary>
		/// Class Constructor
		/// </summary>
		public MenuItem() {
			// Handlers receive this two-element array as sender: the wrapper itself and the event
			// name, so one handler can tell Click from Popup. Event args are always null.
			ClickEventObject=new object[2]{this,"Click"};
			PopupEventObject=new object[2]{this,"Popup"};
		}
		/// <summary>
		/// Custom Event Definition, MenuItem Click Event
		/// </summary>
		public event EventHandler Click;
		/// <summary>
		/// Custom Event Definition, MenuItem Popup Event
		/// </summary>
		public event EventHandler Popup;
		/// <summary>
		/// Click event Handler. 
		/// Invokes the Click Event if the Event is assigned.
		/// </summary>
		/// <param name="sender">Object that sent this event.</param>
		/// <param name="e">EventArgs Variable</param>
		private void ClickEvent(object sender, EventArgs e) {
			// Re-points the wrapper at whichever item raised the event, so after a click the
			// wrapper acts on that item even if it was wrapping another one.
			mitem=(System.Windows.Forms.MenuItem)sender;
			if(Click!=null) Click(ClickEventObject,null);
		}
		/// <summary>
		/// Popup event Handler. 
		/// Invokes the Popup Event if the Event is assigned.
		/// </summary>
		/// <param name="sender">Object that sent this event.</param>
		/// <param name="e">EventArgs Variable</param>
		private void PopupEvent(object sender, EventArgs e) {
			mitem=(System.Windows.Forms.MenuItem)sender;
			if(Popup!=null) Popup(PopupEventObject,null);
		}
		/// <summary>
		/// Adds a Click Event to MenuItem
		/// </summary>
		public void AddClickEvent() {
			// Each call adds one more subscription, so calling it twice raises Click twice per
			// click.
			mitem.Click+=new EventHandler(ClickEvent);
		}
		/// <summary>
		/// Adds a Popup Event to MenuItem
		/// </summary>
		public void AddPopupEvent() {
			// Same as AddClickEvent: repeated calls stack handlers. Popup only fires for items
			// that have child items.
			mitem.Popup+=new EventHandler(PopupEvent);
		}
		/// <summary>
		/// Adds a new MenuItem to MenuItem
		/// </summary>
		/// <param name="menuitem">The MenuItem you want to add to Current MenuItem</param>
		public void AddMenuItem(System.Windows.Forms.MenuItem menuitem) {
			mitem.MenuItems.Add(menuitem);
		}
		/// <summary>
		/// Gets a MenuItem from MenuItem with index
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>MenuItem</returns>
		public System.Windows.Forms.MenuItem GetMenuItem(int index) {
			return mitem.MenuItems[index];
		}
		/// <summary>
		/// Creates a new MenuItem
		/// </summary>
		/// <param name="text">Display Text</param>
		/// <param name="enabled">Enable or Disable</param>
		/// <param name="check">Checked or UnChecked</param>
		/// <param name="popup">With Popup Event</param>
		/// <param name="click">With Click Event</param>
		public void NewMenuItem(string text, bool enabled, bool check, bool popup, bool click) {
			// Replaces the wrapped item, and handlers hooked to the old item stay attached to it.
			// It must be assigned before the event hooks below, which attach to the new item.
			mitem=new System.Windows.Forms.MenuItem();
			mitem.Text=text;
			mitem.Enabled=enabled;
			mitem.Checked=check;
			if(popup) AddPopupEvent();
			if(click) AddClickEvent();
		}
		/// <summary>
		/// Removes a MenuItem from MenuItem
		/// </summary>
		/// <param name="menuitem">The MenuItem you want to remove</param>
		public void RemoveMenuItem(System.Windows.Forms.MenuItem menuitem) {
			mitem.MenuItems.Remove(menuitem);
		}
		/// <summary>
		/// Removes a MenuItem from MenuItem with index
		/// </summary>
		/// <param name="index">index of MenuItem</param>
		public void RemoveMenuItemAt(int index) {
			mitem.MenuItems.RemoveAt(index);
		}
		/// <summary>
		/// Gets or Sets Checked value of MenuItem
		/// </summary>
		public bool Checked {
			get { return mitem.Checked; }
			set { mitem.Checked=value; }
		}
		/// <summary>
		/// Gets or sets the underlying MenuItem.
		/// </summary>
		public System.Windows.Forms.MenuItem ControlRef {
			get { return mitem; }
			// Swapping the item here does not move event hooks; call AddClickEvent or
			// AddPopupEvent again for the new item.
			set { mitem=value; }
		}
		/// <summary>
		/// Gets the version of MainMenu.dll
		/// </summary>
		public double DllVersion {
			// Read from the shared static in MainMenu, so both classes always report the same
			// value.
			get { return MainMenu.version; }
		}
		/// <summary>
		/// Gets or sets the Enabled property of MenuItem.
		/// </summary>
		public bool Enabled {
			get { return mitem.Enabled; }
			set { mitem.Enabled=value; }
		}
		/// <summary>
		/// Gets count of MenuItems in the MenuItem
		/// </summary>
		public int MenuCount {
			get { return mitem.MenuItems.Count; }
		}
		/// <summary>
		/// Gets or Sets text of MenuItem
		/// </summary>
		public string Text {
			get { return mitem.Text; }
			set { mitem.Text=value; }
		}
	}
}
