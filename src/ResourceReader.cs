/*
 * Loads each DLL in the "Resources" folder under the current directory and, per assembly, keeps
 * the first public method named GetResource found on its types. GetResource then asks those
 * methods in turn for a named resource. Init must run first; before it, the shared array holds one
 * null slot, so lookups return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Resources
{
    public static class ResourceReader
    {
        private static MethodInfo[] GetResourceMethods = new MethodInfo[1];

        public static void Init()
        {
            string[] files = Directory.GetFiles("Resources");
            List<string> list = new List<string>();
            foreach (string f in files)
            {
                // Upper-casing makes the extension check ignore case.
                if (f.ToUpper().EndsWith(".DLL") )
                {
                    list.Add(f);
                }
            }
            string[] dllFiles = new string[list.Count];
            list.CopyTo(dllFiles);
            GetResourceMethods = new MethodInfo[dllFiles.Length];
            for ( int i = 0; i < dllFiles.Length; i++)
            {
                // GetFiles returns paths relative to the current directory, so they are prefixed
                // to make them absolute for LoadFile.
                Assembly assembly = Assembly.LoadFile(Directory.GetCurrentDirectory() + "\\" + dllFiles[i]);
                Type[] types = assembly.GetModules()[0].GetTypes();
                foreach ( Type t in types )
                {
                    // A slot stays null when no type in the first module has this method.
                    GetResourceMethods[i] = t.GetMethod("GetResource");
                    if (GetResourceMethods[i] != null)
                    {
                        break;
                    }
                }
            }
        }

        public static object GetResource(string name)
        {
            foreach ( MethodInfo method in GetResourceMethods)
            {
                if (method == null)
                {
                    continue;
                }
                // The null target means a static call; the first non-null result, in file order,
                // wins.
                object obj = method.Invoke(null, new object[] { name } );
                if ( obj != null)
                {
                    return obj;
                }
            }
            return null;
        }
    }
}
