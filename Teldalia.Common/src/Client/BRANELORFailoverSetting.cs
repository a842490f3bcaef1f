/*
 * Serializable pair of Server entries, GatewayBRANELOR and SubBRANELOR, both null until assigned.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Client
{
  [Serializable]
  public class BRANELORFailoverSetting
  {
    public BRANELORFailoverSetting()
    {
    }

    public Server GatewayBRANELOR { get; set; }

    public Server SubBRANELOR { get; set; }
  }
}
