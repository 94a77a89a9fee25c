/*
 * Holds two settable strings that pair a HICCode with a TypeImm, with no behaviour.
 */
namespace PCEHR.Adaptor
{
  internal class AuChildhoodImmunisation
  {
    public string HICCode { get; set; }

    public string TypeImm { get; set; }
  }
}
