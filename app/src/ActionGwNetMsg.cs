/*
 * Declares static members for a request path (AllocateReq, ConsumeReq, GwReqV2) and a nested class
 * holding two field-name constants. The outer and nested classes each have their own type
 * initializer, and each calls UtilsConfigStrategy.PublishProperty before ResetProperty. All three
 * request methods complete with null, so callers must handle a null result from each.
 */
using ixnotia.Gw;
using ixnotia.Util;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ExcelCmpApp;
using ExcelCmpApp.Strategies;
using ixnotia.Define;

namespace app
{
  // Name: ActionGwNetMsg
  // Deps: UtilsConfigStrategy, ixnotia.Gw, ixnotia.Util, System

  public class ActionGwNetMsg
  {
    static ActionGwNetMsg()
    {
      // The runtime runs this once, before the first use of any static member, so the
      // publish-then-reset order happens before any request method starts.
      UtilsConfigStrategy.PublishProperty();
      UtilsConfigStrategy.ResetProperty();
    }

    internal static void MapInterpreter()
    {
    }

    internal static void PushInterpreter()
    {
    }


    internal static bool CallInterpreter()
    {
      return true;
    }


    internal static ActionGwNetMsg ComputeInterpreter()
    {
      return null;
    }

    public class GwNameSpace
    {
      public const string Name_action_id = "action_id";
      public const string Name_body_left = "body_left";

      /// <summary>
      /// Nothing in the shown code assigns this field, so it stays null.
      /// </summary>
      internal static ActionGwNetMsg.GwNameSpace RateState;

      /// <summary>
      /// Reading Name_action_id or Name_body_left does not trigger this initializer, because const
      /// values are compiled into the calling code.
      /// </summary>
      static GwNameSpace()
      {
        UtilsConfigStrategy.PublishProperty();
        UtilsConfigStrategy.ResetProperty();
      }

      internal static void ListState()
      {
      }

      internal static void IncludeState()
      {
      }


      internal static bool CountState()
      {
        return true;
      }


      internal static GwNameSpace ChangeState()
      {
        return null;
      }
    }

    static ActionGwNetMsg ResetInterpreter;


    /// <summary>
    /// The method has no await, so it finishes synchronously and returns an already completed task
    /// whose result is null, whatever the amount, action name or input.
    /// </summary>
    public static async Task<BigParam> AllocateReq(int amount, string strActionName, BigParam bigParam)
    {
      return null;
    }

    public static async Task<BigParam> ConsumeReq(BigParam msgResult)
    {
      return null;
    }

    public static async Task<JObject> GwReqV2(string strActionName, JObject jsnInput)
    {
      return null;
    }
  }
}
