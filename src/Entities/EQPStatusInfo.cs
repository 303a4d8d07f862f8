/*
 * Holds one equipment status as a name paired with its 16-bit code.
 */
using System;
using System.Collections.Generic;

namespace Garretor.Middleware.Entities
{
    public class EQPStatusInfo : BaseInfo  
    {
        public KeyValuePair<string, UInt16> EQPStatusType { get; set; }

    }
}
