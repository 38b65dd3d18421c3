/*
 * Stand-in for Serenity's Log.TryRun, whose package no registry here serves: runs an action and
 * writes what it throws to the error output instead of throwing it.
 */
using System;

namespace Serenity
{
    public static class Log
    {
        public static void TryRun(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }
}
