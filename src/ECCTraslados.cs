/*
 * Wraps a list of ECCTraslado that, unlike most lists in these classes, starts as an empty list.
 */
using System.Collections.Generic;

namespace WELRIFEN
{
    public class ECCTraslados
    {
        /// <summary>
        /// The backing list is public as well as exposed through Traslado, so both paths read and
        /// replace the same list.
        /// </summary>
        public List<ECCTraslado> _traslado = new List<ECCTraslado>();

        public List<ECCTraslado> Traslado
        {
            get
            {
                return this._traslado;
            }
            set
            {
                this._traslado = value;
            }
        }
    }
}
