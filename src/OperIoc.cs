/*
 * Loads IControl plug-ins through MEF from the working directory and caches them by DllName as
 * Windows Forms user controls. GetUserControl checks the IControls cache first and composes only
 * on a miss. GetAllUserControls composes and then returns whatever the cache holds. Clear empties
 * the cache, so the next lookup composes again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;

namespace ModuleInterface
{
    public class OperIoc
    {
        /// <summary>
        /// A new container replaces this one on every GetModules call.
        /// </summary>
        public CompositionContainer container;

        /// <summary>
        /// Compose fills this array with every IControl export found in the catalog.
        /// </summary>
        [ImportMany]
        IControl[] tempControls;

        private List<IControl> iControls;
        public List<IControl> IControls { get => iControls; set => iControls = value; }

        /// <summary>
        /// Returns the first composed part whose DllName exactly equals name, or null when none
        /// matches.
        /// </summary>
        public IControl GetModules(string name)
        {
            // "." is the process's current directory, so modules are loaded from there.
            DirectoryCatalog catalog = new DirectoryCatalog(".");
            container = new CompositionContainer(catalog);
            CompositionBatch batch = new CompositionBatch();
            batch.AddPart(this);
            container.Compose(batch);
            return tempControls.Where(t => t.DllName.Equals(name)).FirstOrDefault();
        }

        public UserControl GetUserControl(string name)
        {
            IControl c;
            if (IControls == null) IControls = new List<IControl>();
            if (IControls.Count > 0)
            {
                // A cache hit returns the stored instance without scanning the directory again.
                c = IControls.Where(t => t.DllName.Equals(name)).FirstOrDefault();
                if (c != null) return c as UserControl;
            }

            var temp = GetModules(name);
            
            if (temp != null)
            {
                var itemCompare = new IControlCompare();
                // IControlCompare treats two parts with the same DllName as equal.
                if (IControls.Contains(temp, itemCompare))
                {
                    c = IControls.Where(t => t.DllName.Equals(temp.DllName)).FirstOrDefault();
                    IControls[IControls.IndexOf(c)] = temp;
                }
                else IControls.Add(temp);
                return temp as UserControl;
            }
            else return null;
        }

        public UserControl[] GetAllUserControls()
        {
            // Recomposes tempControls, and the returned match is discarded.
            GetModules(string.Empty);
            UserControl[] controls;
            if (IControls != null && IControls.Count > 0)
            {
                controls = new UserControl[IControls.Count];
                // Only the first cached control gets SetTitle.
                IControls[0].SetTitle();
                for (int i = 0; i < IControls.Count; i++)
                    controls[i] = IControls[i] as UserControl;
            }
            else controls = new UserControl[0];
           
            return controls;
        }

        public void Clear()
        {
            if (IControls != null) IControls.Clear();
        }

        private class IControlCompare : IEqualityComparer<IControl>
        {
            public bool Equals(IControl x, IControl y)
            {
                return x.DllName == y.DllName;
            }

            public int GetHashCode(IControl obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
