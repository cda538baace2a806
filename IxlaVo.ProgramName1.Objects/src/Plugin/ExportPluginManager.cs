/*
 * Finds the concrete ExportPluginBase subclasses in the DLLs of the application folder and creates
 * one instance of each when constructed. Callers then read the list whole, by position or by
 * IDName, and calling LoadPlugins again replaces the list.
 */
using System;
using System.IO;
using System.Reflection;

namespace IxlaVo.ProgramName1.Objects.Plugin
{
	public class ExportPluginManager : IDisposable
	{
		private ExportPluginBaseList ExportPluginList;
		/// <summary>
		/// Er wordt een nieuw ExportPluginManager object gemaakt.
		/// Tegelijk worden de plugins geload.
		/// Zie ook LoadPlugins()
		/// </summary>
		public ExportPluginManager()
		{
			LoadPlugins();
		}

		/// <summary>
		/// Dispose het ExportPluginList object indien mogelijk
		/// </summary>
		private void DisposeMe()
		{
			if (ExportPluginList is IDisposable)
				(ExportPluginList as IDisposable).Dispose();
		}

		/// <summary>
		/// Er worden alle plugins in de map opgehaald.
		/// </summary>
		public void LoadPlugins()
		{
			int i,v;
			string[] files = null;
			Type[] t = null;
			string Path = null;
			Assembly f = null;
			ExportPluginBase o = null;

			string sfile = null;

			ExportPluginList = new ExportPluginBaseList();
			Path = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			if (! Directory.Exists(Path)) 
				return;

			files = Directory.GetFiles(Path,"*.dll");
			for(i = 0; i< files.Length;i++)
			{
				// The assembly name is the file name without .dll, so C:\App\Csv.dll gives Csv.
				sfile = System.IO.Path.GetFileNameWithoutExtension(files[i]);
				try
				{
					f = null;
					f = Assembly.Load(sfile);
					if (f != null)
					{
						try
						{
							t = f.GetTypes();
						}
						catch (ReflectionTypeLoadException e)
						{
							t = e.Types;
						}
						for(v = 0; v < t.Length;v++)
						{
							if (t[v] == null)
								continue;
							// Only non-abstract types derived from ExportPluginBase are created,
							// each through its public parameterless constructor.
							if (t[v].IsSubclassOf(typeof(ExportPluginBase)) && (!t[v].IsAbstract))  
							{
								try
								{
									o = t[v].InvokeMember(null,BindingFlags.CreateInstance,null,null,null) as ExportPluginBase;
								}
								catch (Exception)
								{
									continue;
								}

								ExportPluginList.Add(o);

							}
					
						}
					}
				}
				catch(Exception ){}
			}
		}
		/// <summary>
		/// Geef alle plugins terug
		/// </summary>
		public ExportPluginBaseList GetPlugins()
		{
			return ExportPluginList;
		}
		/// <summary>
		/// Geeft een bepaalde plugin terug
		/// </summary>
		public ExportPluginBase GetPlugin(int i)
		{
			return ExportPluginList[(i)];
		}
		/// <summary>
		/// Geeft een bepaalde plugin terug op basis van IDName
		/// </summary>
		public ExportPluginBase GetPlugin(string IDName)
		{

			// The search runs in load order and the first plugin whose IDName matches exactly is
			// returned. A null IDName never matches, and when nothing matches the method returns
			// null.
			for(int i=0;i < ExportPluginList.Count;i++)
			{
				if (IDName != null && ExportPluginList[i].IDName == IDName)
					return ExportPluginList[i];
			}
			return null;
		}

		/// <summary>
		/// Dispose het ExportPluginManager object
		/// </summary>
		virtual protected void Dispose (bool disposing)
		{
			if (disposing)
			{
				DisposeMe();	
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
