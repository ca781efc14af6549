/*
 * Entegrator the factory builds for the EFaturaTurkcell setting. Both overrides return null, so it
 * adds no signature or UBL extensions and only carries the inherited address properties.
 */
using RALSAREL.Entegration.EFaturaEntegrasyon.Constant;

using Invoice = RALSAREL.Entegration.EfaturaEDM.Invoice;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Entities
{
    public class TurkcellEfaturaEntegrator: EFaturaEntegrator
    {
        public override Invoice.SignatureType[] CreateEntegratorSignature(string uuid)
        {
            return null;
        }
        

        public override Invoice.UBLExtensionType[] CreateUblExtensionType()
        {
            return null;
        }
    }

}
