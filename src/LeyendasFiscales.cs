/*
 * Holds a version string defaulting to "1.0" and a list of Leyenda entries that starts null.
 */
using System;
using System.Collections.Generic;

namespace WELRIFEN
{
    public class LeyendasFiscales
    {
        private string _version = "1.0";
        private List<Leyenda> _leyenda;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// The property shares its name with its element type Leyenda, and the compiler resolves
        /// List&lt;Leyenda&gt; to the type.
        /// </summary>
        public List<Leyenda> Leyenda
        {
            get { return _leyenda; }
            set { _leyenda = value; }
        }
    }
}
