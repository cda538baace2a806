/*
 * Returns interface text for enum values through a language-specific text object that is chosen at
 * construction or by SetLanguage, with Dutch when no language is given. GetText with a type
 * records that enum type, so a later GetText with only an item looks the item up in that same enum
 * type.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxlaVo.ProgramName1.Objects.Text
{	
	public class Text : IDisposable
	{
		private TextBase SelectedText;
		/// <summary>
		/// Set only by GetText(Type, object), so it stays null until that overload has been called
		/// at least once.
		/// </summary>
		private Type LastSelectedenumtype;
		/// <summary>
		/// Maakt een nieuw text object en zet de gewenste taal
		/// </summary>
		public Text(Language Lang)
		{
			SetLanguage(Lang);
		}
		/// <summary>
		/// Maakt een neuw test object zen zet als taal dutch
		/// </summary>
		public Text()
		{
			SetLanguage(Language.Dutch);
		}
		/// <summary>
		/// Dispose het SelectedText object
		/// </summary>
		private void DisposeSelectedText()
		{
			// The text object is only disposed when it implements IDisposable.
			if (SelectedText is IDisposable)
				(SelectedText as IDisposable).Dispose();
		}
		/// <summary>
		/// Zet de taal voor het text object
		/// </summary>
		public void SetLanguage(Language Lang)
		{
			// A language other than the two listed leaves SelectedText as it was, which is null
			// when this is called from a constructor.
			switch(Lang)
			{
				case Language.EnglischGB:
					SelectedText = new EnglischGBText();
					break;
				case Language.Dutch:
					SelectedText = new DutchText();
					break;
			}
		}
		/// <summary>
		/// Geeft een object terrug de string die bij de enum behoort.
		/// De enum is al eerder gezet
		/// </summary>
		public string GetText(object item)
		{
			string rType = SelectedText.GetText(LastSelectedenumtype,item);
			return rType;
		}
		/// <summary>
		/// Geeft een object terrug de string die bij de enum behoort.
		/// Er wordt ook een nieuwe enum gezet.
		/// </summary>
		public string GetText(Type enumtype,object item)
		{
			LastSelectedenumtype = enumtype;
			string rType = SelectedText.GetText(enumtype,item);
			return rType;
		}

		/// <summary>
		/// Dispose het text object
		/// </summary>
		virtual protected void Dispose (bool disposing)
		{
			if (disposing)
			{
				DisposeSelectedText();
			}
		}
		/// <summary>
		/// boven de dispose functie wordt aangestuurd
		/// </summary>
		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
