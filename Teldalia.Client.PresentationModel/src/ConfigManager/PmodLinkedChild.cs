/*
 * Declares an empty class whose only constructor takes no arguments and does nothing.
 */
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodLinkedChild
    {
        public PmodLinkedChild()
        {
        }
    }
}
