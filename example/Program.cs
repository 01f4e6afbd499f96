using System;
using System.Windows.Forms;

namespace Example {
	/// <summary>
	/// Gives a form a File menu through the MainMenu.dll wrappers and reports each event they raise.
	/// </summary>
	static class Program {
		static Form form;

		static MainMenu.MenuItem NewItem(string text, bool popup, bool click) {
			var item=new MainMenu.MenuItem();
			item.NewMenuItem(text, true, false, popup, click);
			item.Click+=new EventHandler(Report);
			item.Popup+=new EventHandler(Report);
			return item;
		}

		static void Report(object sender, EventArgs e) {
			// Sender is object[]{wrapper, event name}.
			var raised=(object[])sender;
			var item=(MainMenu.MenuItem)raised[0];
			string line=raised[1]+" "+item.Text;
			Console.WriteLine(line);
			form.Text=line;
			if(item.Text=="Exit") form.Close();
		}

		[STAThread]
		static void Main() {
			form=new Form();
			var file=NewItem("File", true, false);
			file.AddMenuItem(NewItem("Open", false, true).ControlRef);
			file.AddMenuItem(NewItem("Exit", false, true).ControlRef);
			var menu=new MainMenu.MainMenu(1);
			menu.NewMainMenu();
			menu.AddMenuItem(file.ControlRef);
			menu.AddMainMenu(form);
			Application.Run(form);
		}
	}
}
