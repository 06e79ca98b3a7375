using System;
using System.IO;
using Assets.com.cyborg3dParty.voodooSauce;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts from a fresh engine (no objects, the clock at zero), no AB cohort, and
    /// saves in a folder of its own.
    /// </summary>
    public abstract class EngineTest : IDisposable
    {
        protected EngineTest()
        {
            Engine.Reset();
            VoodooSauce.SetPlayerCohort(null);
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "snakeio-test-" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
        }
    }
}
