/*
 * Starts the application as a single instance: Main derives a name from helper results, opens a
 * named Mutex with it and either stops early or runs the startup sequence. The static constructor
 * runs before Main's body, so its helper calls always come first. The running path registers
 * InitConfiguration as an assembly-resolve handler, starts the splash and AppUtils, and hands the
 * main form and then the mutex to helpers. The remaining static members return fixed values.
 */
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using app.Common;
using app.States;
using app.SM;
using app.SM.Login;
using ExcelCmpApp.Strategies;

namespace app.Rules
{
    /// <summary>
    /// Declared abstract, so it is never instantiated; every member is static.
    /// </summary>
    internal abstract class
    MerchantConfiguration
    {
        private static object WriteClass;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        private static void Main(string[] args)
        {
            ThreadConfig.TestHelper();
            // appGuid feeds both the mutex name below and the following call, so changing how it
            // is built changes the single-instance identity.
            string appGuid = StubPublisher.ConcatDefinition(PolicyConnection.ConcatDefinition(PolicyConnection.ConcatConnection), StubPublisher.OrderComposer);
            string mutexName = ErrorConnection.ConcatDefinition(appGuid, UtilsConfigStrategy.PushProperty(26816), ErrorConnection.RevertDefinition);
            IteratorConnection.ConcatDefinition(PoolMap.ConcatDefinition(UtilsConfigStrategy.PushProperty(26854), appGuid, UtilsConfigStrategy.PushProperty(26870), mutexName, PoolMap.AddSerializer), UtilsConfigStrategy.PushProperty(1690), IteratorConnection.SetConnection);
            bool mutexCreated;

            mutexCreated = false;

            // With initiallyOwned true, the calling thread owns the mutex only if it was newly
            // created; if another process already holds the name, mutexCreated comes back false.
            Mutex mutex = new Mutex(true, mutexName, out mutexCreated);

            // The branch depends on mutexCreated as passed through a helper; the early path shows
            // a stored message and returns without starting the UI.
            if (PublisherConnection.ConcatDefinition(mutexCreated, PublisherConnection.DeleteDefinition))
            {
                ProcessMessage.ConcatDefinition(UtilsConfigStrategy.PushProperty(26900), ProcessMessage.AwakeComposer);
                CustomerConnection.ConcatDefinition(CustomerConnection.CancelComposer);
                return;
            }

            CustomerConnection.ConcatDefinition(CustomerConnection.RateComposer);
            ProducerMessage.ConcatDefinition(false, ProducerMessage.CountComposer);
            States.ValueExpressionState.AwakeInfo();
            // The handler is wired before any form or splash type is touched, so it is already in
            // place for later assembly loads.
            ObserverMessage.ConcatDefinition(IteratorMessage.ConcatDefinition(IteratorMessage.ChangeComposer), new ResolveEventHandler(InitConfiguration), ObserverMessage.ListComposer);
            ConsumerMessage.ConcatDefinition(ParserConnection.ConcatDefinition(typeof(app.SM.Login.SplashScreen1).TypeHandle, ParserConnection.NewPublisher), ConsumerMessage.IncludeComposer);
            AppUtils.Run();
            // FrmMain.GetRef supplies the main form after AppUtils.Run has returned.
            FrmMain mainFrm = FrmMain.GetRef();
            AttributeMessage.ConcatDefinition(mainFrm, AttributeMessage.StopComposer);
            // The mutex stays referenced until this call, so it is not released while the main
            // form is in use.
            BroadcasterPublisher.ConcatDefinition(mutex, BroadcasterPublisher.FillComposer);
        }
        /// <summary>
        /// Returning null tells the runtime this handler cannot supply the requested assembly, so
        /// the load proceeds as unresolved unless another handler answers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Assembly InitConfiguration(object sender, object args)
        {
            return null;
        }
        /// <summary>
        /// Runs once, before the first use of any static member, including Main.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MerchantConfiguration()
        {
            ThreadConfig.TestHelper();
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            VisitClass();
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateClass()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MerchantConfiguration CustomizeClass()
        {
            return null;
        }
        /// <summary>
        /// Ignores i_Low and always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RestartClass(int i_Low)
        {
            return null;
        }
        /// <summary>
        /// Has no body, so the static constructor's call to it has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitClass()
        {
        }
    }
}
