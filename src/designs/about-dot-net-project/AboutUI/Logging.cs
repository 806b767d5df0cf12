/*
 * Declares the AboutJAWS event source, identified by its fixed name and GUID, plus three
 * subcomponents numbered 1 to 3; Interop logs through the AboutUI subcomponent.
 */
using System;
using System.Diagnostics.Tracing;
using FSLogging;

namespace JAWS.AboutUI
{
    [EventSource(Name = "AboutJAWS", Guid = "A49BB5FE-BA9E-4089-95EC-C302980E336D")]
    class AboutJAWS : LogComponent
    {
        public static AboutJAWS Base = new AboutJAWS();
        public static LogSubcomponent JFW = new LogSubcomponent(Base, 1, "JFW");
        public static LogSubcomponent AboutDotNetBridge = new LogSubcomponent(Base, 2, "AboutDotNetBridge");
        public static LogSubcomponent AboutUI = new LogSubcomponent(Base, 3, "AboutUI");
    }
}
