/*
 * Finds the concrete ImportPluginBase subclasses in the DLLs of the folder this assembly was
 * loaded from, creates one instance of each and keeps them in a list that callers read whole or by
 * position. The constructor runs the search once, and calling LoadPlugins again replaces the list
 * with a fresh set.
 */
using System;
using System.IO;
using System.Reflection;

namespace IxlaVo.ProgramName1.Objects.Plugin
{
	public class ImportPluginManager : IDisposable
	{
		private ImportPluginBaseList ImportPluginList;
		/// <summary>
		/// Er wordt een nieuw ImportPluginManager object gemaakt.
		/// Tegelijk worden de plugins geload.
		/// Zie ook LoadPlugins()
		/// </summary>
		public ImportPluginManager()
		{
			LoadPlugins();
		}
		/// <summary>
		/// Dispose het ImportPluginList object indien mogelijk
		/// </summary>
		private void DisposeMe()
		{
			if (ImportPluginList is IDisposable)
				(ImportPluginList as IDisposable).Dispose();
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
			ImportPluginBase o = null;

			string sfile = null;

			ImportPluginList = new ImportPluginBaseList();
			Path = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			if (! Directory.Exists(Path)) 
				return;

			files = Directory.GetFiles(Path,"*.dll");
			for(i = 0; i< files.Length;i++)
			{
				// Takes the file name without .dll as the assembly name, so C:\App\Foo.dll gives
				// Foo, which Assembly.Load then resolves by name.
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
							if (t[v].IsSubclassOf(typeof(ImportPluginBase)) && (!t[v].IsAbstract))  
							{
								// With no arguments, CreateInstance calls the type's public
								// parameterless constructor.
								try
								{
									o = t[v].InvokeMember(null,BindingFlags.CreateInstance,null,null,null) as ImportPluginBase;
								}
								catch (Exception)
								{
									continue;
								}

								ImportPluginList.Add(o);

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
		public ImportPluginBaseList GetPlugins()
		{
			return ImportPluginList;
		}
		/// <summary>
		/// Geeft een bepaalde plugin terug
		/// </summary>
		public ImportPluginBase GetPlugin(int i)
		{
			return ImportPluginList[(i)];
		}


		/// <summary>
		/// Dispose het ImportPluginManager object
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
