/*
 * Minimal model contract: each model can describe itself as an info string.
 */
using System;

namespace Syrovex.NewsApp.Model
{
    public interface IModel
    {
        String GetInfo();
    }
}
