/*
 * Restore reports a bool through a callback when it finishes; Backup can optionally wait for
 * permission.
 */
using System;

namespace Syrovex.NewsApp.Interop
{
    public interface ISubscription
    {
        void Restore(Action<bool> OnRestoreFinished);
        void Backup(bool bWaitForPermission = true);

    }
}
