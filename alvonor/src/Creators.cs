/// <summary>
/// These sealed classes only declare static fields of their own type. None of these fields is
/// assigned in the code shown, so each one reads as null.
/// </summary>
internal sealed class AccountCreator
{
    internal static AccountCreator MoveGetter;
}

internal sealed class AdapterCreator
{
    internal static AdapterCreator SelectAlgo;
    internal static AdapterCreator ResetAlgo;
    internal static AdapterCreator CalculateCreator;
}

internal sealed class AdvisorCreator
{
    internal static AdvisorCreator CancelAlgo;
    internal static AdvisorCreator RegisterCreator;
    internal static AdvisorCreator RunCreator;
}

internal sealed class AlgoCreator
{
    internal static AlgoCreator LogoutAlgo;
    internal static AlgoCreator StopAlgo;
    internal static AlgoCreator ReflectGetter;
}

internal sealed class AnnotationCreator
{
    internal static AnnotationCreator CallGetter;
}

internal sealed class AttrCreator
{
    internal static AttrCreator RevertCreator;
}

internal sealed class AttributeCreator
{
    internal static AttributeCreator CloneAlgo;
    internal static AttributeCreator ManageAlgo;
    internal static AttributeCreator CloneCreator;
}

internal sealed class AuthenticationCreator
{
    internal static AuthenticationCreator VisitCreator;
    internal static AuthenticationCreator QueryGetter;
}

internal sealed class BaseCreator
{
    internal static BaseCreator ForgotGetter;
}

internal sealed class BridgeCreator
{
    internal static BridgeCreator RateCreator;
    internal static BridgeCreator InterruptGetter;
    internal static BridgeCreator AwakeGetter;
}

internal sealed class BroadcasterCreator
{
    internal static BroadcasterCreator LoginCreator;
}

internal sealed class CallbackCreator
{
    internal static CallbackCreator ResolveCreator;
}

internal sealed class CandidateCreator
{
    internal static CandidateCreator DisableGetter;
    internal static object OrderAlgo(object value, CandidateCreator _) => value;
}

internal sealed class ClassCreator
{
    internal static ClassCreator RegisterAlgo;
}

internal sealed class ClientCreator
{
    internal static ClientCreator CollectGetter;
}

internal sealed class CodeCreator
{
    internal static CodeCreator ResetCreator;
}

internal sealed class CollectionCreator
{
    internal static CollectionCreator ReadAlgo;
    internal static CollectionCreator VerifyAlgo;
}

internal sealed class ComparatorCreator
{
    internal static ComparatorCreator ConnectAlgo;
    internal static ComparatorCreator PopCreator;
    internal static ComparatorCreator PrintCreator;
}

internal sealed class ConfigCreator
{
    internal static ConfigCreator PushCreator;
}

internal sealed class ConfigurationCreator
{
    internal static ConfigurationCreator LogoutGetter;
}

internal sealed class ConnectionCreator
{
    internal static ConnectionCreator GetGetter;
}

internal sealed class ConsumerCreator
{
    internal static ConsumerCreator ConnectGetter;
}

internal sealed class ContainerCreator
{
    internal static ContainerCreator CollectCreator;
}

internal sealed class ContextCreator
{
    internal static ContextCreator PostCreator;
}

internal sealed class CreatorCreator
{
    internal static CreatorCreator SetAlgo;
}

internal sealed class CustomerCreator
{
    internal static CustomerCreator CancelCreator;
}

internal sealed class DatabaseCreator
{
    internal static DatabaseCreator PushAlgo;
}

internal sealed class DecoratorCreator
{
    internal static DecoratorCreator SetupCreator;
}

internal sealed class DefinitionCreator
{
    internal static DefinitionCreator ConnectCreator;
}

internal sealed class DescriptorCreator
{
    internal static DescriptorCreator ExcludeCreator;
}

internal sealed class DicCreator
{
    internal static DicCreator RemoveAlgo;
    internal static object OrderAlgo(System.RuntimeTypeHandle handle, DicCreator _) => System.Type.GetTypeFromHandle(handle);
}

internal sealed class DispatcherCreator
{
    internal static DispatcherCreator NewCreator;
    internal static DispatcherCreator PatchCreator;
}

internal sealed class EventCreator
{
    internal static EventCreator DefineAlgo;
}

internal sealed class ExceptionCreator
{
    internal static ExceptionCreator ListAlgo;
    internal static ExceptionCreator StartAlgo;
    internal static ExceptionCreator RestartCreator;
    internal static ExceptionCreator StopGetter;
}

internal sealed class ExporterCreator
{
    internal static ExporterCreator ConcatGetter;
    internal static object OrderAlgo(object value, ExporterCreator _) => value;
}

internal sealed class FacadeCreator
{
    internal static FacadeCreator InvokeCreator;
}

internal sealed class FactoryCreator
{
    internal static FactoryCreator SelectGetter;
}

internal sealed class FieldCreator
{
    internal static FieldCreator TestGetter;
}

internal sealed class FilterCreator
{
    internal static FilterCreator LoginAlgo;
}

internal sealed class GetterCreator
{
    internal static GetterCreator EnableAlgo;
    internal static GetterCreator SetupAlgo;
    internal static GetterCreator RunAlgo;
    internal static GetterCreator AssetAlgo;
    internal static GetterCreator SortCreator;
    internal static GetterCreator FindCreator;
    internal static GetterCreator ValidateCreator;
    internal static GetterCreator InitGetter;
    internal static GetterCreator PublishGetter;
}

internal sealed class GlobalCreator
{
    internal static GlobalCreator NewGetter;
}

internal sealed class HelperCreator
{
    internal static HelperCreator LogoutCreator;
}

internal sealed class ImporterCreator
{
    internal static ImporterCreator SearchCreator;
}

internal sealed class InfoCreator
{
    internal static InfoCreator RateAlgo;
    internal static InfoCreator SelectCreator;
    internal static InfoCreator IncludeGetter;
}

internal sealed class InitializerCreator
{
    internal static InitializerCreator DestroyGetter;
}

internal sealed class InstanceCreator
{
    internal static InstanceCreator DefineGetter;
}

internal sealed class InterceptorCreator
{
    internal static InterceptorCreator CallCreator;
    internal static InterceptorCreator ViewCreator;
}

internal sealed class InterpreterCreator
{
    internal static InterpreterCreator ResolveGetter;
}

internal sealed class IssuerCreator
{
    internal static IssuerCreator CustomizeCreator;
    internal static IssuerCreator EnableCreator;
    internal static IssuerCreator VisitGetter;
}

internal sealed class ItemCreator
{
    internal static ItemCreator CollectAlgo;
    internal static ItemCreator InsertGetter;
    internal static ItemCreator PopGetter;
}

internal sealed class IteratorCreator
{
    internal static IteratorCreator InitCreator;
    internal static IteratorCreator ReflectCreator;
    internal static IteratorCreator StopCreator;
    internal static IteratorCreator InstantiateGetter;
    internal static IteratorCreator DeleteGetter;
    internal static IteratorCreator SetGetter;
    internal static IteratorCreator SetupGetter;
    internal static IteratorCreator CalculateGetter;
}

internal sealed class ListenerCreator
{
    internal static ListenerCreator StartCreator;
}

internal sealed class ManagerCreator
{
    internal static ManagerCreator FlushAlgo;
}

internal sealed class MappingCreator
{
    internal static MappingCreator DefineCreator;
    internal static MappingCreator ListCreator;
}

internal sealed class MerchantCreator
{
    internal static MerchantCreator RemoveCreator;
}

internal sealed class MessageCreator
{
    internal static MessageCreator PrepareGetter;
}

internal sealed class MethodCreator
{
    internal static MethodCreator EnableGetter;
}

internal sealed class MockCreator
{
    internal static MockCreator QueryAlgo;
}

internal sealed class ModelCreator
{
    internal static ModelCreator ManageCreator;
}

internal sealed class ObjectCreator
{
    internal static ObjectCreator WriteGetter;
}

internal sealed class ObserverCreator
{
    internal static ObserverCreator ComputeCreator;
    internal static ObserverCreator MapGetter;
    internal static ObserverCreator CountGetter;
}

internal sealed class PageCreator
{
    internal static PageCreator InvokeGetter;
}

internal sealed class ParamCreator
{
    internal static ParamCreator CheckCreator;
}

internal sealed class ParameterCreator
{
    internal static ParameterCreator ConcatCreator;
}

internal sealed class ParamsCreator
{
    internal static ParamsCreator ChangeGetter;
}

internal sealed class ParserCreator
{
    internal static ParserCreator StartGetter;
}

internal sealed class PolicyCreator
{
    internal static PolicyCreator ConcatAlgo;
}

internal sealed class PoolCreator
{
    internal static PoolCreator ListGetter;
}

internal sealed class PredicateCreator
{
    internal static PredicateCreator InstantiateCreator;
    internal static PredicateCreator SetCreator;
}

internal sealed class PrinterCreator
{
    internal static PrinterCreator CheckAlgo;
}

internal sealed class ProccesorCreator
{
    internal static ProccesorCreator UpdateCreator;
}

internal sealed class ProducerCreator
{
    internal static ProducerCreator RunGetter;
}

internal sealed class ProductCreator
{
    internal static ProductCreator PostGetter;
}

internal sealed class PropertyCreator
{
    internal static PropertyCreator AddAlgo;
}

internal sealed class PrototypeCreator
{
    internal static PrototypeCreator CalcGetter;
    internal static PrototypeCreator CancelGetter;
}

internal sealed class ProxyCreator
{
    internal static ProxyCreator ComputeAlgo;
    internal static ProxyCreator ValidateAlgo;
    internal static ProxyCreator ChangeCreator;
    internal static ProxyCreator DestroyCreator;
    internal static ProxyCreator FillCreator;
    internal static ProxyCreator MapCreator;
    internal static ProxyCreator InterruptCreator;
    internal static ProxyCreator IncludeCreator;
    internal static ProxyCreator ForgotCreator;
    internal static ProxyCreator LoginGetter;
    internal static ProxyCreator AddGetter;
}

internal sealed class PublisherCreator
{
    internal static PublisherCreator QueryCreator;
}

internal sealed class QueueCreator
{
    internal static QueueCreator CountCreator;
}

internal sealed class ReaderCreator
{
    internal static ReaderCreator UpdateGetter;
}

internal sealed class RecordCreator
{
    internal static RecordCreator CompareAlgo;
    internal static RecordCreator CustomizeGetter;
    internal static RecordCreator OrderGetter;
}

internal sealed class RefCreator
{
    internal static RefCreator CalcCreator;
}

internal sealed class RegCreator
{
    internal static RegCreator DisableCreator;
}

internal sealed class RegistryCreator
{
    internal static RegistryCreator CompareCreator;
}

internal sealed class RepositoryCreator
{
    internal static RepositoryCreator AddCreator;
}

internal sealed class RequestCreator
{
    internal static RequestCreator ReadCreator;
}

internal sealed class ResolverCreator
{
    internal static ResolverCreator CalculateAlgo;
    internal static ResolverCreator FindAlgo;
}

internal sealed class RoleCreator
{
    internal static RoleCreator PrepareCreator;
}

internal sealed class RulesCreator
{
    internal static RulesCreator SortGetter;
}

internal sealed class SchemaCreator
{
    internal static SchemaCreator DeleteCreator;
}

internal sealed class SerializerCreator
{
    internal static SerializerCreator AssetCreator;
}

internal sealed class ServerCreator
{
    internal static ServerCreator RegisterGetter;
}

internal sealed class ServiceCreator
{
    internal static ServiceCreator CreateGetter;
}

internal sealed class SetterCreator
{
    internal static SetterCreator ViewGetter;
}

internal sealed class SpecificationCreator
{
    internal static SpecificationCreator PrintGetter;
}

internal sealed class StateCreator
{
    internal static StateCreator DisableAlgo;
}

internal sealed class StatusCreator
{
    internal static StatusCreator InsertCreator;
    internal static StatusCreator CloneGetter;
}

internal sealed class StrategyCreator
{
    internal static StrategyCreator FlushCreator;
}

internal sealed class StructCreator
{
    internal static StructCreator FillGetter;
}

internal sealed class StubCreator
{
    internal static StubCreator RestartAlgo;
}

internal sealed class TagCreator
{
    internal static TagCreator ExcludeGetter;
}

internal sealed class TaskCreator
{
    internal static TaskCreator OrderCreator;
}

internal sealed class TemplateCreator
{
    internal static TemplateCreator PatchGetter;
}

internal sealed class TestCreator
{
    internal static TestCreator CreateCreator;
}

internal sealed class TestsCreator
{
    internal static TestsCreator VerifyCreator;
}

internal sealed class TokenCreator
{
    internal static TokenCreator WriteCreator;
}

internal sealed class TokenizerCreator
{
    internal static TokenizerCreator PublishCreator;
}

internal sealed class UtilsCreator
{
    internal static UtilsCreator RestartGetter;
}

internal sealed class ValCreator
{
    internal static ValCreator SearchGetter;
}

internal sealed class ValueCreator
{
    internal static ValueCreator AwakeCreator;
}

internal sealed class VisitorCreator
{
    internal static VisitorCreator MoveCreator;
}

internal sealed class WatcherCreator
{
    internal static WatcherCreator GetCreator;
}

internal sealed class WorkerCreator
{
    internal static WorkerCreator RevertAlgo;
}
