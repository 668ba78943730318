/*
 * Keeps model and application client fields, plus the HTTP binding and endpoint address used to
 * reach a web service on the local machine.
 */
using System;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using System.ServiceModel;
using Rhino;

namespace GrasshopperRfem6WsComponent.Tools
{
  public class ApplicationAndModelHelper
  {
#pragma warning disable CS8618, CS9264
    RfemModelClient RfemModel;
    RfemApplicationClient RfemApplication;
#pragma warning restore CS8618, CS9264

    BasicHttpBinding Binding
    {
      get
      {
        // Each read of this property builds a new binding that allows a send to take up to ten
        // minutes.
        BasicHttpBinding binding = new BasicHttpBinding()
        {
          SendTimeout = new TimeSpan(0, 10, 0),
#pragma warning disable SYSLIB0014
          UseDefaultWebProxy = true
#pragma warning restore SYSLIB0014
        };

        return binding;
      }
    }

    private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");
  }
}
