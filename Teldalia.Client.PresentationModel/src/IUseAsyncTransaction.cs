/*
 * Lets an editor announce when a save starts and ends.
 */
using System;

namespace Teldalia.Client.PresentationModel
{
    public interface IUseAsyncTransaction
    {
        event EventHandler SaveChangesStarted;
        event EventHandler SaveChangesEnded;
    }
}
