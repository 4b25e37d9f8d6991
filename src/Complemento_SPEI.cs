/*
 * Wraps a list of SPEI_Tercero records, and the list starts null, so it must be assigned before
 * items are added.
 */
using System.Collections.Generic;

namespace WELRIFEN
{
    public class Complemento_SPEI
    {
        private List<SPEI_Tercero> _sPEI_Tercero;

        public List<SPEI_Tercero> SPEI_TERCERO
        {
            get { return _sPEI_Tercero; }
            set { _sPEI_Tercero = value; }
        }
    }
}
