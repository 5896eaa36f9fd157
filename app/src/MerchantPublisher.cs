/// <summary>
/// Every static field in this class starts as null, and nothing in the class assigns it later. Code
/// that reads one of these fields must handle null until something outside the class stores an
/// instance in it.
/// </summary>
internal sealed class MerchantPublisher
{
    /// <summary>
    /// These fields are not readonly, so any code in the same assembly can replace or clear them at
    /// any time. A reference read earlier can differ from what the field holds now.
    /// </summary>
    internal static MerchantPublisher WriteCandidate = null;
    /// <summary>
    /// The field's type is its own declaring class, and that class is sealed. So this slot can hold
    /// only null or an instance created as exactly MerchantPublisher, and storing an instance of
    /// any other class from this file is a compile error.
    /// </summary>
    internal static MerchantPublisher CreateCandidate = null;
    internal static MerchantPublisher RestartCandidate = null;
    /// <summary>
    /// Assigning a reference to a static field is atomic in .NET, so a reader sees either the old
    /// or the new reference, never a torn value. Without Volatile or a lock, though, nothing
    /// promises how this write is ordered against other memory writes.
    /// </summary>
    internal static MerchantPublisher SelectCandidate = null;
    /// <summary>
    /// While this slot refers to an instance, the garbage collector treats that instance as
    /// reachable, because static fields act as roots. The slot stops holding it only when null or
    /// another reference is stored here.
    /// </summary>
    internal static MerchantPublisher MapCandidate = null;
    /// <summary>
    /// Because this is a field and not a property, it can be passed by ref.
    /// Interlocked.CompareExchange(ref MerchantPublisher.GetStub, candidate, null) stores candidate
    /// only while the slot is still null, and returns the value it found there. A non-null result
    /// means another writer stored an instance first.
    /// </summary>
    internal static MerchantPublisher GetStub = null;
    internal static MerchantPublisher SetStub = null;
    /// <summary>
    /// MerchantPublisher overrides neither Equals nor GetHashCode and declares no == operator, so
    /// comparing two of its slots tests reference identity. They match only when both hold the same
    /// instance or both are null.
    /// </summary>
    internal static MerchantPublisher ExcludeStub = null;
    internal static MerchantPublisher ConnectStub = null;
    internal static MerchantPublisher PushStub = null;
    internal static MerchantPublisher QueryStub = null;
    internal static MerchantPublisher ReflectStub = null;
    /// <summary>
    /// Static field initializers run in textual order during type initialization. Every initializer
    /// here yields null, so moving these declarations around changes nothing at run time.
    /// </summary>
    internal static MerchantPublisher LoginStub = null;
    /// <summary>
    /// This field starts as null like the others in this class. None of its neighbours depends on
    /// it, so the fields can be set in any order.
    /// </summary>
    internal static MerchantPublisher CalcIssuer = null;
    /// <summary>
    /// Direct uses and nameof(MerchantPublisher.GetAuthentication) follow a rename at compile time.
    /// Code that looks this slot up through reflection by a name string does not follow it, and
    /// gets a null FieldInfo once the name no longer matches.
    /// </summary>
    internal static MerchantPublisher GetAuthentication = null;
    internal static MerchantPublisher CalculateAuthentication = null;
    internal static MerchantPublisher ConcatAuthentication = null;
    internal static MerchantPublisher DestroyAuthentication = null;
    internal static MerchantPublisher FlushAuthentication = null;
    /// <summary>
    /// C# does not allow a static field to be reached through an instance expression. This slot is
    /// written as MerchantPublisher.InstantiateAuthentication, or by its bare name inside the class
    /// or under a using static directive.
    /// </summary>
    internal static MerchantPublisher InstantiateAuthentication = null;
}
/// <summary>
/// Like every type in this file, this class is sealed and internal and declares no members besides
/// static fields of its own type. Its instances can only come from code in this assembly, and no
/// subclass can add state or override behaviour.
/// </summary>
internal sealed class MessageConnection
{
    /// <summary>
    /// The explicit null only repeats the default for a reference-type static field. Removing the
    /// initializer would not change what the field holds before its first assignment.
    /// </summary>
    internal static MessageConnection CompareDefinition = null;
    /// <summary>
    /// No conversion exists between the classes in this file. A cast such as (MessageConnection)obj
    /// throws InvalidCastException when obj holds one of the other types, while obj as
    /// MessageConnection yields null instead.
    /// </summary>
    internal static MessageConnection PublishIssuer = null;
    /// <summary>
    /// Nothing stops PublishIssuer and CallIssuer from referring to the same instance. Clearing one
    /// of them then leaves the other set, and the instance stays reachable through the slot that
    /// still holds it.
    /// </summary>
    internal static MessageConnection CallIssuer = null;
}
/// <summary>
/// MessageMap declares no constructor, so the compiler supplies a public parameterless one. new
/// MessageMap() takes no arguments and sets nothing, because the class has no instance fields to
/// fill.
/// </summary>
internal sealed class MessageMap
{
    /// <summary>
    /// A reader can guard this slot with the null-coalescing operator. MessageMap.ResolveMessage ??
    /// fallback yields fallback whenever the slot is still null, and the stored instance otherwise.
    /// </summary>
    internal static MessageMap ResolveMessage = null;
}
/// <summary>
/// Because MessageMessage is sealed, a check such as x is MessageMessage is true only for an
/// instance created as exactly this class.
/// </summary>
internal sealed class MessageMessage
{
    /// <summary>
    /// Type initialization for MessageMessage runs no later than the first read of this field. That
    /// initialization only stores null, so the first read has no other side effect.
    /// </summary>
    internal static MessageMessage DeleteAuthentication = null;
}
internal sealed class MessagePublisher
{
    /// <summary>
    /// ReadCandidate and RunCandidate are separate storage locations of the same type. Writing to
    /// one never changes the other, and assigning one to the other copies only the reference.
    /// </summary>
    internal static MessagePublisher ReadCandidate = null;
    internal static MessagePublisher RunCandidate = null;
}
internal sealed class MethodConnection
{
    /// <summary>
    /// Marking this field readonly would leave it null for good. A static readonly field can be set
    /// only by its initializer or a static constructor, and MethodConnection declares no static
    /// constructor.
    /// </summary>
    internal static MethodConnection OrderPublisher = null;
}
internal sealed class MethodMap
{
    internal static MethodMap RateSerializer = null;
    /// <summary>
    /// CountSerializer holds a MethodMap reference, like RateSerializer above it. The Serializer
    /// suffix neither changes the field's type nor gives it any behaviour.
    /// </summary>
    internal static MethodMap CountSerializer = null;
}
internal sealed class MethodMessage
{
    /// <summary>
    /// CallIndexer is a plain static field, not a C# indexer. It is read as
    /// MethodMessage.CallIndexer with no brackets or argument, and reading it calls no code.
    /// </summary>
    internal static MethodMessage CallIndexer = null;
}
internal sealed class MethodPublisher
{
    internal static MethodPublisher DeleteIssuer = null;
    /// <summary>
    /// StartIssuer and DeleteIssuer are independent of each other. Setting one leaves the other
    /// unchanged, and nothing in MethodPublisher reacts to an assignment to either of them.
    /// </summary>
    internal static MethodPublisher StartIssuer = null;
}
internal sealed class MockConnection
{
    /// <summary>
    /// The three MockConnection slots are plain writable fields, and the class keeps no saved copy
    /// of their values. Code that overwrites one and later wants the earlier value back has to hold
    /// that value itself.
    /// </summary>
    internal static MockConnection DisablePublisher = null;
    internal static MockConnection InitPublisher = null;
    internal static MockConnection ReadMessage = null;
}
internal sealed class MockMap
{
    internal static MockMap ManageSerializer = null;
}
internal sealed class MockMessage
{
    internal static MockMessage MoveContainer = null;
}
internal sealed class MockPublisher
{
    /// <summary>
    /// MockPublisher has no instance fields, overrides nothing and declares no static constructor,
    /// so InitIssuer is the whole of its state.
    /// </summary>
    internal static MockPublisher InitIssuer = null;
}
internal sealed class ModelConnection
{
    internal static ModelConnection VerifyMap = null;
}
internal sealed class ModelMap
{
    /// <summary>
    /// The Struct in this name does not make the slot a value type. ModelMap is a class, so copying
    /// ExcludeStruct to a local or another slot shares one instance rather than duplicating its
    /// contents.
    /// </summary>
    internal static ModelMap ExcludeStruct = null;
}
internal sealed class ModelMessage
{
    internal static ModelMessage AssetComposer = null;
}
internal sealed class ModelPublisher
{
    internal static ModelPublisher DeleteStub = null;
}
internal sealed class ObjectConnection
{
    /// <summary>
    /// ComputeMap holds a single ObjectConnection reference, not a keyed collection. It has no
    /// entries, count or lookup of its own.
    /// </summary>
    internal static ObjectConnection ComputeMap = null;
}
internal sealed class ObjectMap
{
    /// <summary>
    /// This class holds twenty same-typed static slots and no other members. Keying a lookup by
    /// field name would require reflection, because the class has no collection or index over these
    /// fields.
    /// </summary>
    internal static ObjectMap ReflectStruct = null;
    /// <summary>
    /// ObjectMap overrides neither Equals nor GetHashCode. An ObjectMap used as a dictionary key is
    /// therefore matched by identity: two distinct instances are never equal keys, even though
    /// neither of them carries any state.
    /// </summary>
    internal static ObjectMap ConnectSerializer = null;
    internal static ObjectMap RestartSerializer = null;
    internal static ObjectMap VisitSerializer = null;
    internal static ObjectMap SelectSerializer = null;
    internal static ObjectMap CollectSerializer = null;
    /// <summary>
    /// PrintCandidate can be set lazily with ObjectMap.PrintCandidate ??= new ObjectMap(), which
    /// assigns only when the slot is null. That check and the store are not one atomic step, so two
    /// threads racing here can each create an instance, and the later write replaces the earlier
    /// one.
    /// </summary>
    internal static ObjectMap PrintCandidate = null;
    internal static ObjectMap ConcatCandidate = null;
    internal static ObjectMap PublishCandidate = null;
    internal static ObjectMap CollectCandidate = null;
    internal static ObjectMap CompareStub = null;
    /// <summary>
    /// CreateIssuer is read, not invoked. Reading it creates nothing; it returns whichever
    /// reference was last stored, or null.
    /// </summary>
    internal static ObjectMap CreateIssuer = null;
    internal static ObjectMap RateAuthentication = null;
    internal static ObjectMap ChangeAuthentication = null;
    internal static ObjectMap ExcludeAuthentication = null;
    internal static ObjectMap AddAuthentication = null;
    internal static ObjectMap InitAuthentication = null;
    internal static ObjectMap QueryAuthentication = null;
    /// <summary>
    /// To test SetupComposer for null and then use it, copy it into a local first. Testing the
    /// field and then using it reads it twice, and another thread can change it between the two
    /// reads.
    /// </summary>
    internal static ObjectMap SetupComposer = null;
    /// <summary>
    /// This is the last slot in this class. Adding a slot only requires declaring another static
    /// field, because no count or list of the fields is kept anywhere.
    /// </summary>
    internal static ObjectMap CompareComposer = null;
}
internal sealed class ObjectMessage
{
    internal static ObjectMessage DeleteIndexer = null;
}
internal sealed class ObjectPublisher
{
    internal static ObjectPublisher SortIssuer = null;
}
internal sealed class ObserverConnection
{
    internal static ObserverConnection SortConnection = null;
}
internal sealed class ObserverMap
{
    internal static ObserverMap CollectMessage = null;
}
internal sealed partial class ObserverMessage
{
    internal static ObserverMessage ListComposer = null;
}
internal sealed class ObserverPublisher
{
    internal static ObserverPublisher InitCandidate = null;
}
internal sealed class OrderConnection
{
    /// <summary>
    /// ReflectDefinition and FillIndexer share a type but are not linked. A null in one says
    /// nothing about the other, so each needs its own null check.
    /// </summary>
    internal static OrderConnection ReflectDefinition = null;
    internal static OrderConnection FillIndexer = null;
}
internal sealed class PageConnection
{
    internal static PageConnection PopMap = null;
}
internal sealed class PageMap
{
    internal static PageMap SearchStruct = null;
}
internal sealed class PageMessage
{
    /// <summary>
    /// ResetComposer, VerifyContainer and CountContainer are three independent PageMessage slots.
    /// Assigning ResetComposer resets nothing else, and CountContainer stores a reference, not a
    /// number.
    /// </summary>
    internal static PageMessage ResetComposer = null;
    internal static PageMessage VerifyContainer = null;
    internal static PageMessage CountContainer = null;
}
internal sealed class PagePublisher
{
    internal static PagePublisher CustomizeStub = null;
}
internal sealed class ParamConnection
{
    internal static ParamConnection PrintMap = null;
}
internal sealed class ParamMap
{
    internal static ParamMap ManageStruct = null;
}
internal sealed class ParamMessage
{
    internal static ParamMessage InitComposer = null;
}
internal sealed class ParamPublisher
{
    internal static ParamPublisher ForgotStub = null;
}
internal sealed class ParameterConnection
{
    /// <summary>
    /// Reading CloneConnection returns the stored reference itself, not a copy. ParameterConnection
    /// declares no clone or copy logic, so every reader shares the same instance.
    /// </summary>
    internal static ParameterConnection CloneConnection = null;
    internal static ParameterConnection PatchStruct = null;
    internal static ParameterConnection LogoutCandidate = null;
}
internal sealed class ParameterMap
{
    internal static ParameterMap RevertMessage = null;
}
internal sealed class ParameterMessage
{
    internal static ParameterMessage ConnectComposer = null;
    internal static ParameterMessage TestComposer = null;
}
internal sealed class ParameterPublisher
{
    internal static ParameterPublisher RateStub = null;
}
internal sealed class ParamsConnection
{
    internal static ParamsConnection CollectConnection = null;
    internal static ParamsConnection TestContainer = null;
}
internal sealed class ParamsMap
{
    internal static ParamsMap FillStruct = null;
    internal static ParamsMap ReadStub = null;
}
internal sealed class ParamsMessage
{
    internal static ParamsMessage CreateComposer = null;
}
internal sealed class ParamsPublisher
{
    internal static ParamsPublisher CheckStub = null;
}
internal sealed partial class ParserConnection
{
    internal static ParserConnection NewPublisher = null;
}
internal sealed class ParserMap
{
    internal static ParserMap RunSerializer = null;
}
internal sealed class ParserMessage
{
    internal static ParserMessage InvokeIndexer = null;
}
internal sealed class ParserPublisher
{
    internal static ParserPublisher InsertIssuer = null;
}
internal sealed partial class PolicyConnection
{
    internal static PolicyConnection ConcatConnection = null;
}
internal sealed class PolicyMap
{
    internal static PolicyMap LoginMessage = null;
}
internal sealed class PolicyMessage
{
    internal static PolicyMessage ExcludeComposer = null;
}
internal sealed class PolicyPublisher
{
    internal static PolicyPublisher PrepareStub = null;
}
internal sealed class PoolConnection
{
    internal static PoolConnection InvokePublisher = null;
}
internal sealed partial class PoolMap
{
    internal static PoolMap AddSerializer = null;
}
internal sealed class PoolMessage
{
    internal static PoolMessage ManageContainer = null;
}
internal sealed class PoolPublisher
{
    internal static PoolPublisher PrepareAuthentication = null;
}
internal sealed class PredicateConnection
{
    /// <summary>
    /// ListPublisher holds one PredicateConnection, not a list. Storing a second instance replaces
    /// the first instead of adding to it.
    /// </summary>
    internal static PredicateConnection ListPublisher = null;
    internal static PredicateConnection PrepareStruct = null;
}
internal sealed class PredicateMap
{
    internal static PredicateMap PopSerializer = null;
}
internal sealed class PredicateMessage
{
    internal static PredicateMessage PrepareContainer = null;
}
internal sealed class PredicatePublisher
{
    internal static PredicatePublisher VisitIssuer = null;
}
internal sealed class PrinterConnection
{
    internal static PrinterConnection ConcatPublisher = null;
}
internal sealed class PrinterMap
{
    internal static PrinterMap DeleteSerializer = null;
}
internal sealed class PrinterMessage
{
    internal static PrinterMessage CheckContainer = null;
}
internal sealed class PrinterPublisher
{
    internal static PrinterPublisher QueryIssuer = null;
}
internal sealed class ProcConnection
{
    internal static ProcConnection AwakeMessage = null;
}
internal sealed class ProcMap
{
    internal static ProcMap ReflectSerializer = null;
}
internal sealed class ProcPublisher
{
    internal static ProcPublisher TestAuthentication = null;
}
/// <summary>
/// The type name is spelled "Proccesor". Renaming it would break every reference to this type in
/// the assembly.
/// </summary>
internal sealed class ProccesorConnection
{
    /// <summary>
    /// These five slots are each of type ProccesorConnection. ProcessConnection, declared further
    /// down with a similar name, is a different type, and its instances cannot be stored here.
    /// </summary>
    internal static ProccesorConnection ConnectPublisher = null;
    internal static ProccesorConnection CancelStruct = null;
    internal static ProccesorConnection InsertAuthentication = null;
    internal static ProccesorConnection PostComposer = null;
    internal static ProccesorConnection PatchComposer = null;
}
internal sealed class ProccesorMap
{
    /// <summary>
    /// ProccesorMap and ProcessMap are different types. Mixing up the two spellings at a use site
    /// fails to compile rather than storing the wrong kind of instance.
    /// </summary>
    internal static ProccesorMap CheckSerializer = null;
    internal static ProccesorMap ChangeStub = null;
}
internal sealed class ProccesorMessage
{
    internal static ProccesorMessage FillContainer = null;
}
internal sealed class ProccesorPublisher
{
    internal static ProccesorPublisher ForgotIssuer = null;
}
internal sealed class ProcessConnection
{
    /// <summary>
    /// Reading or assigning StopConnection runs no code beyond the memory access. Storing null here
    /// stops nothing; it only clears this reference.
    /// </summary>
    internal static ProcessConnection StopConnection = null;
    internal static ProcessConnection CallPublisher = null;
    internal static ProcessConnection RemoveSerializer = null;
    internal static ProcessConnection SelectComposer = null;
    internal static ProcessConnection ValidateIndexer = null;
}
internal sealed class ProcessMap
{
    internal static ProcessMap VisitMessage = null;
}
internal sealed partial class ProcessMessage
{
    internal static ProcessMessage AwakeComposer = null;
}
internal sealed class ProcessPublisher
{
    internal static ProcessPublisher ComputeCandidate = null;
}
internal sealed class ProducerConnection
{
    /// <summary>
    /// FindConnection does no search. A read is a single load that returns whatever was last
    /// stored, which may be null.
    /// </summary>
    internal static ProducerConnection FindConnection = null;
    internal static ProducerConnection DefineMap = null;
    internal static ProducerConnection LogoutSerializer = null;
    internal static ProducerConnection ListStub = null;
    internal static ProducerConnection CalcContainer = null;
    internal static ProducerConnection ConnectContainer = null;
}
internal sealed class ProducerMap
{
    internal static ProducerMap SelectMessage = null;
}
internal sealed partial class ProducerMessage
{
    internal static ProducerMessage CountComposer = null;
    internal static ProducerMessage RateContainer = null;
}
internal sealed class ProducerPublisher
{
    internal static ProducerPublisher PushCandidate = null;
}
internal sealed class ProductConnection
{
    internal static ProductConnection ChangePublisher = null;
}
internal sealed class ProductMap
{
    internal static ProductMap FillSerializer = null;
}
internal sealed class ProductMessage
{
    internal static ProductMessage ViewContainer = null;
}
internal sealed class ProductPublisher
{
    internal static ProductPublisher RestartIssuer = null;
}
internal sealed class PropertyConnection
{
    internal static PropertyConnection RestartMap = null;
}
internal sealed class PropertyMap
{
    internal static PropertyMap CollectStruct = null;
}
internal sealed class PropertyMessage
{
    /// <summary>
    /// Each of these seven PropertyMessage slots is an ordinary static field. The Indexer-named
    /// ones take no index, and the Container-named ones hold one reference rather than a
    /// collection.
    /// </summary>
    internal static PropertyMessage ResolveIndexer = null;
    internal static PropertyMessage RemoveIndexer = null;
    internal static PropertyMessage ConnectIndexer = null;
    internal static PropertyMessage RegisterIndexer = null;
    internal static PropertyMessage CustomizeIndexer = null;
    internal static PropertyMessage DefineContainer = null;
    internal static PropertyMessage SortContainer = null;
}
internal sealed class PropertyPublisher
{
    internal static PropertyPublisher ReadIssuer = null;
}
internal sealed class PrototypeConnection
{
    /// <summary>
    /// These static fields hold no lock and use no volatile access. When several threads assign the
    /// same slot, the last write wins.
    /// </summary>
    internal static PrototypeConnection LoginDefinition = null;
    /// <summary>
    /// PrototypeConnection overrides neither Equals nor GetHashCode and declares no == operator.
    /// For any two of its slots, ReferenceEquals and == therefore give the same answer.
    /// </summary>
    internal static PrototypeConnection AwakeConnection = null;
    internal static PrototypeConnection StartConnection = null;
    internal static PrototypeConnection CustomizeConnection = null;
    internal static PrototypeConnection VisitConnection = null;
    internal static PrototypeConnection InvokeConnection = null;
    internal static PrototypeConnection AddConnection = null;
    internal static PrototypeConnection DestroyConnection = null;
    internal static PrototypeConnection FlushConnection = null;
    internal static PrototypeConnection ForgotConnection = null;
    /// <summary>
    /// LoginConnection and LoginDefinition are separate slots. Storing the same instance in both is
    /// allowed, and it is the only way for the two to compare equal while neither is null.
    /// </summary>
    internal static PrototypeConnection LoginConnection = null;
    internal static PrototypeConnection NewMap = null;
    internal static PrototypeConnection ReadMap = null;
    internal static PrototypeConnection AwakeMap = null;
    internal static PrototypeConnection StopMap = null;
    internal static PrototypeConnection ResolveMap = null;
    internal static PrototypeConnection ViewStruct = null;
    internal static PrototypeConnection SetSerializer = null;
    internal static PrototypeConnection PrintSerializer = null;
    /// <summary>
    /// Unlike a lazily created property, reading ForgotSerializer never creates an instance. A null
    /// read here means either no code has stored one yet or a stored one was cleared.
    /// </summary>
    internal static PrototypeConnection ForgotSerializer = null;
}
internal sealed class PrototypeMap
{
    internal static PrototypeMap ManageMessage = null;
}
internal sealed class PrototypeMessage
{
    /// <summary>
    /// MapAuthentication and ReflectAuthentication open the eleven PrototypeMessage slots. The
    /// class holds no other state, so these references are all a caller can read from it.
    /// </summary>
    internal static PrototypeMessage MapAuthentication = null;
    internal static PrototypeMessage ReflectAuthentication = null;
    internal static PrototypeMessage DefineComposer = null;
    internal static PrototypeMessage VerifyComposer = null;
    internal static PrototypeMessage CloneComposer = null;
    internal static PrototypeMessage StartComposer = null;
    internal static PrototypeMessage WriteComposer = null;
    internal static PrototypeMessage ChangeIndexer = null;
    internal static PrototypeMessage PublishIndexer = null;
    internal static PrototypeMessage AddIndexer = null;
    /// <summary>
    /// PrototypeMessage has no GetHashCode or Equals override. A HashSet matches its instances by
    /// identity, so adding the instance read from ResolveContainer twice stores it only once.
    /// </summary>
    internal static PrototypeMessage ResolveContainer = null;
}
internal sealed class PrototypePublisher
{
    internal static PrototypePublisher SearchCandidate = null;
}
internal sealed class ProxyConnection
{
    internal static ProxyConnection TestPublisher = null;
}
internal sealed class ProxyMap
{
    internal static ProxyMap CalculateSerializer = null;
}
internal sealed class ProxyMessage
{
    internal static ProxyMessage PopContainer = null;
}
internal sealed class ProxyPublisher
{
    internal static ProxyPublisher ComputeIssuer = null;
}
internal sealed partial class PublisherConnection
{
    internal static PublisherConnection DeleteDefinition = null;
    internal static PublisherConnection CompareConnection = null;
}
internal sealed class PublisherMap
{
    internal static PublisherMap FindMessage = null;
}
internal sealed class PublisherMessage
{
    internal static PublisherMessage ManageAuthentication = null;
}
internal sealed class PublisherPublisher
{
    /// <summary>
    /// CalcCandidate, ViewCandidate and PrepareCandidate are three slots of one type. A series of
    /// writes to them is not atomic as a group, so a reader running between two of the writes can
    /// see one slot updated and another not yet.
    /// </summary>
    internal static PublisherPublisher CalcCandidate = null;
    internal static PublisherPublisher ViewCandidate = null;
    internal static PublisherPublisher PrepareCandidate = null;
}
internal sealed class QueueConnection
{
    internal static QueueConnection PostPublisher = null;
}
internal sealed class QueueMap
{
    internal static QueueMap PostSerializer = null;
}
internal sealed class QueueMessage
{
    internal static QueueMessage InsertContainer = null;
}
internal sealed partial class QueuePublisher
{
    internal static QueuePublisher LoginIssuer = null;
}
internal sealed class ReaderConnection
{
    /// <summary>
    /// All twenty slots start as null. A caller that dereferences one before it is assigned gets a
    /// NullReferenceException.
    /// </summary>
    internal static ReaderConnection EnableConnection = null;
    /// <summary>
    /// ReaderConnection declares no static constructor and no instance members, so its twenty slots
    /// are its entire state. Resetting the class means assigning null to each slot, one at a time.
    /// </summary>
    internal static ReaderConnection InitConnection = null;
    internal static ReaderConnection RunMap = null;
    internal static ReaderConnection OrderMap = null;
    internal static ReaderConnection CancelMap = null;
    internal static ReaderConnection RateMap = null;
    internal static ReaderConnection CountMap = null;
    /// <summary>
    /// The field is not volatile, so a loop that polls SortMap may keep seeing a value the JIT
    /// hoisted out of the loop. Volatile.Read(ref ReaderConnection.SortMap) forces a fresh read on
    /// each pass.
    /// </summary>
    internal static ReaderConnection SortMap = null;
    internal static ReaderConnection DeleteMap = null;
    internal static ReaderConnection VisitMap = null;
    internal static ReaderConnection EnableMap = null;
    internal static ReaderConnection RunPublisher = null;
    internal static ReaderConnection ReflectPublisher = null;
    /// <summary>
    /// Volatile.Write(ref ReaderConnection.UpdatePublisher, value) gives the store release
    /// ordering. Writes made before it are then visible to a thread that reads the slot with
    /// Volatile.Read and sees the new reference.
    /// </summary>
    internal static ReaderConnection UpdatePublisher = null;
    internal static ReaderConnection OrderMessage = null;
    internal static ReaderConnection PrintMessage = null;
    internal static ReaderConnection InitMessage = null;
    internal static ReaderConnection ReflectMessage = null;
    internal static ReaderConnection NewStruct = null;
    internal static ReaderConnection FlushStruct = null;
}
internal sealed class ReaderMap
{
    internal static ReaderMap GetStruct = null;
}
internal sealed class ReaderMessage
{
    internal static ReaderMessage VisitComposer = null;
}
internal sealed class ReaderPublisher
{
    internal static ReaderPublisher DisableStub = null;
}
internal sealed class RecordConnection
{
    /// <summary>
    /// RecordConnection declares no == operator, so ManageMap == AssetMap compares references.
    /// While both slots are still null, that comparison is true.
    /// </summary>
    internal static RecordConnection ManageMap = null;
    internal static RecordConnection AssetMap = null;
    internal static RecordConnection RegisterMessage = null;
    internal static RecordConnection PushMessage = null;
}
internal sealed class RecordMap
{
    internal static RecordMap StartStruct = null;
}
internal sealed class RecordMessage
{
    internal static RecordMessage SetupIndexer = null;
}
internal sealed class RecordPublisher
{
    internal static RecordPublisher InitStub = null;
}
internal sealed class RefConnection
{
    /// <summary>
    /// A ref local such as ref RefConnection slot = ref RefConnection.RateConnection aliases this
    /// field. Assigning through slot writes the static field itself.
    /// </summary>
    internal static RefConnection RateConnection = null;
    internal static RefConnection ResetConnection = null;
    internal static RefConnection CustomizeSerializer = null;
    internal static RefConnection InvokeSerializer = null;
}
internal sealed class RefMap
{
    internal static RefMap CustomizeMessage = null;
}
internal sealed class RefMessage
{
    internal static RefMessage PrepareComposer = null;
}
internal sealed class RefPublisher
{
    /// <summary>
    /// InstantiateCandidate is not a factory. Reading it never calls new RefPublisher(), so a
    /// caller that needs an instance has to create one and store it.
    /// </summary>
    internal static RefPublisher InstantiateCandidate = null;
    internal static RefPublisher RevertCandidate = null;
    internal static RefPublisher AwakeStub = null;
}
internal sealed class RegConnection
{
    /// <summary>
    /// These slots share one type and one starting value, so they can be swapped without a compile
    /// error. Check each use by field name, not by type.
    /// </summary>
    internal static RegConnection InsertMap = null;
    /// <summary>
    /// RegConnection has no instance fields and overrides nothing. Any two of its instances
    /// therefore behave alike except for identity, which is the only thing == compares for them.
    /// </summary>
    internal static RegConnection CreateMap = null;
    internal static RegConnection AddMap = null;
    internal static RegConnection LogoutMap = null;
    internal static RegConnection ReflectMap = null;
    internal static RegConnection UpdateMap = null;
    internal static RegConnection FillPublisher = null;
    internal static RegConnection InterruptPublisher = null;
    internal static RegConnection CalculatePublisher = null;
    internal static RegConnection InsertPublisher = null;
    internal static RegConnection PublishPublisher = null;
    internal static RegConnection ClonePublisher = null;
    internal static RegConnection RegisterPublisher = null;
    /// <summary>
    /// WritePublisher is set by plain assignment, as in RegConnection.WritePublisher = instance.
    /// Any reference it held before is dropped without notice, because a field assignment raises no
    /// event and calls no callback.
    /// </summary>
    internal static RegConnection WritePublisher = null;
    internal static RegConnection CreatePublisher = null;
    internal static RegConnection SelectPublisher = null;
    internal static RegConnection InstantiatePublisher = null;
    internal static RegConnection ResetPublisher = null;
    internal static RegConnection EnablePublisher = null;
    internal static RegConnection QueryPublisher = null;
}
internal sealed class RegMap
{
    internal static RegMap CloneStruct = null;
}
internal sealed class RegMessage
{
    internal static RegMessage EnableComposer = null;
}
internal sealed class RegPublisher
{
    internal static RegPublisher DestroyStub = null;
}
internal sealed class RegistryConnection
{
    internal static RegistryConnection AssetConnection = null;
    internal static RegistryConnection RunContainer = null;
}
internal sealed class RegistryMap
{
    internal static RegistryMap FindStruct = null;
}
internal sealed class RegistryMessage
{
    internal static RegistryMessage CustomizeComposer = null;
}
internal sealed class RegistryPublisher
{
    internal static RegistryPublisher InsertStub = null;
}
/// <summary>
/// The type name is spelled "Reponse". References elsewhere use this exact spelling.
/// </summary>
internal sealed class ReponseConnection
{
    /// <summary>
    /// ReponseConnection and the three Reponse types after it are separate classes. Each declares
    /// exactly one slot, typed to its own class.
    /// </summary>
    internal static ReponseConnection CallMap = null;
}
internal sealed class ReponseMap
{
    internal static ReponseMap CallStruct = null;
}
internal sealed class ReponseMessage
{
    internal static ReponseMessage CloneIndexer = null;
}
internal sealed class ReponsePublisher
{
    internal static ReponsePublisher GetIssuer = null;
}
internal sealed class RepositoryConnection
{
    internal static RepositoryConnection ForgotMap = null;
}
internal sealed class RepositoryMap
{
    internal static RepositoryMap ForgotStruct = null;
}
internal sealed class RepositoryMessage
{
    internal static RepositoryMessage CalculateIndexer = null;
}
internal sealed class RepositoryPublisher
{
    /// <summary>
    /// These are six RepositoryPublisher slots with mixed suffixes. The suffixes Issuer,
    /// Authentication and Indexer do not affect the type, so all six hold the same kind of
    /// reference.
    /// </summary>
    internal static RepositoryPublisher ListIssuer = null;
    internal static RepositoryPublisher IncludeIssuer = null;
    internal static RepositoryPublisher PostIssuer = null;
    internal static RepositoryPublisher OrderAuthentication = null;
    internal static RepositoryPublisher CompareAuthentication = null;
    internal static RepositoryPublisher IncludeIndexer = null;
}
internal sealed class RequestConnection
{
    internal static RequestConnection ViewPublisher = null;
    internal static RequestConnection DisableSerializer = null;
    internal static RequestConnection ConcatSerializer = null;
    internal static RequestConnection RateIndexer = null;
    internal static RequestConnection CheckIndexer = null;
    internal static RequestConnection CompareIndexer = null;
    internal static RequestConnection VisitIndexer = null;
}
internal sealed class RequestMap
{
    internal static RequestMap CancelSerializer = null;
}
internal sealed class RequestMessage
{
    internal static RequestMessage FlushIndexer = null;
}
internal sealed class RequestPublisher
{
    internal static RequestPublisher ManageIssuer = null;
}
internal sealed class ResolverConnection
{
    internal static ResolverConnection WriteConnection = null;
}
internal sealed class ResolverMap
{
    internal static ResolverMap RateStruct = null;
}
internal sealed class ResolverMessage
{
    internal static ResolverMessage PrintComposer = null;
}
internal sealed class ResolverPublisher
{
    internal static ResolverPublisher SortStub = null;
}
internal sealed class RoleConnection
{
    /// <summary>
    /// RoleConnection, declared in the global namespace, overrides neither ToString nor Equals for
    /// any of its thirteen slots. Formatting one of its instances yields the text RoleConnection,
    /// while a null slot formats as an empty string in string interpolation.
    /// </summary>
    internal static RoleConnection UpdateDefinition = null;
    internal static RoleConnection CalcConnection = null;
    internal static RoleConnection ViewConnection = null;
    internal static RoleConnection CancelConnection = null;
    internal static RoleConnection CountConnection = null;
    internal static RoleConnection PopConnection = null;
    internal static RoleConnection PrintConnection = null;
    internal static RoleConnection ComputeSerializer = null;
    internal static RoleConnection MapStub = null;
    internal static RoleConnection ReflectIssuer = null;
    internal static RoleConnection PopAuthentication = null;
    internal static RoleConnection CheckAuthentication = null;
    /// <summary>
    /// ChangeContainer can be reassigned from anywhere in the assembly. The class has no setter,
    /// event or version counter, so a reader learns of a change only by reading the slot again and
    /// comparing references.
    /// </summary>
    internal static RoleConnection ChangeContainer = null;
}
internal sealed class RoleMap
{
    internal static RoleMap CloneMessage = null;
}
internal sealed class RoleMessage
{
    internal static RoleMessage ComputeAuthentication = null;
}
internal sealed class RolePublisher
{
    internal static RolePublisher InsertCandidate = null;
}
internal sealed class RuleConnection
{
    internal static RuleConnection PushConnection = null;
    internal static RuleConnection TestMap = null;
}
internal sealed class RuleMap
{
    internal static RuleMap PopStruct = null;
}
internal sealed class RuleMessage
{
    internal static RuleMessage RestartComposer = null;
}
internal sealed class RulePublisher
{
    internal static RulePublisher SearchStub = null;
}
internal sealed class RulesConnection
{
    internal static RulesConnection AddPublisher = null;
}
internal sealed class RulesMap
{
    /// <summary>
    /// Assigning null to DestroySerializer only releases this reference. It does not dispose the
    /// instance, since RulesMap implements no IDisposable.
    /// </summary>
    internal static RulesMap DestroySerializer = null;
    internal static RulesMap DefineCandidate = null;
}
internal sealed class RulesPublisher
{
    internal static RulesPublisher ReadAuthentication = null;
}
internal sealed class SchemaConnection
{
    internal static SchemaConnection IncludePublisher = null;
}
internal sealed class SchemaMap
{
    internal static SchemaMap GetSerializer = null;
}
internal sealed class SchemaMessage
{
    internal static SchemaMessage ReadContainer = null;
}
internal sealed class SchemaPublisher
{
    internal static SchemaPublisher SelectIssuer = null;
}
internal sealed class SerializerConnection
{
    internal static SerializerConnection ValidateDefinition = null;
}
internal sealed class SerializerMap
{
    internal static SerializerMap ExcludeMessage = null;
}
internal sealed class SerializerMessage
{
    internal static SerializerMessage ValidateAuthentication = null;
}
internal sealed class SerializerPublisher
{
    internal static SerializerPublisher CancelCandidate = null;
}
internal sealed class ServerConnection
{
    /// <summary>
    /// MapMap, with its suffix doubled, is used by that exact name. Like the other slots in this
    /// file, it holds one reference of its declaring type, here ServerConnection.
    /// </summary>
    internal static ServerConnection MapMap = null;
}
internal sealed class ServerMap
{
    internal static ServerMap RevertStruct = null;
}
internal sealed class ServerMessage
{
    internal static ServerMessage StartIndexer = null;
}
internal sealed class ServerPublisher
{
    internal static ServerPublisher ResolveIssuer = null;
}
internal sealed class ServiceConnection
{
    internal static ServiceConnection CheckPublisher = null;
}
internal sealed class ServiceMap
{
    internal static ServiceMap PublishSerializer = null;
    /// <summary>
    /// NewStub does not create a new instance on each read. Every read returns the same stored
    /// reference until the slot is reassigned.
    /// </summary>
    internal static ServiceMap NewStub = null;
}
internal sealed class ServiceMessage
{
    internal static ServiceMessage SetContainer = null;
}
internal sealed class ServicePublisher
{
    internal static ServicePublisher PushIssuer = null;
    internal static ServicePublisher ConcatComposer = null;
}
internal sealed class SetterConnection
{
    internal static SetterConnection SelectMap = null;
    internal static SetterConnection ResolveStub = null;
}
internal sealed class SetterMap
{
    internal static SetterMap AssetStruct = null;
}
internal sealed class SetterMessage
{
    internal static SetterMessage InterruptIndexer = null;
}
internal sealed class SetterPublisher
{
    internal static SetterPublisher RunIssuer = null;
}
/// <summary>
/// These slots live in static fields, so each one holds at most one instance per application
/// domain. Assigning a new instance drops the old reference from this slot; any other holder of
/// that reference keeps it.
/// </summary>
internal sealed class SingletonConnection
{
    /// <summary>
    /// SingletonConnection enforces no single instance. Its constructor is the public one the
    /// compiler supplies, so code in the assembly can create any number of instances and store a
    /// different one in each of these twenty slots.
    /// </summary>
    internal static SingletonConnection DefineMessage = null;
    internal static SingletonConnection RateMessage = null;
    internal static SingletonConnection ListMessage = null;
    internal static SingletonConnection IncludeMessage = null;
    internal static SingletonConnection PopMessage = null;
    internal static SingletonConnection WriteMessage = null;
    internal static SingletonConnection InvokeMessage = null;
    /// <summary>
    /// A plain check-then-assign on ComputeMessage lets two threads both see null and both write.
    /// Interlocked.CompareExchange(ref SingletonConnection.ComputeMessage, created, null) makes the
    /// first write win and returns its reference to the losing thread.
    /// </summary>
    internal static SingletonConnection ComputeMessage = null;
    internal static SingletonConnection InterruptStruct = null;
    internal static SingletonConnection LogoutStruct = null;
    internal static SingletonConnection MapStruct = null;
    internal static SingletonConnection PushStruct = null;
    internal static SingletonConnection InitStruct = null;
    internal static SingletonConnection UpdateStruct = null;
    internal static SingletonConnection AssetSerializer = null;
    internal static SingletonConnection ManageCandidate = null;
    internal static SingletonConnection DeleteCandidate = null;
    internal static SingletonConnection StartCandidate = null;
    internal static SingletonConnection PostCandidate = null;
    /// <summary>
    /// ValidateCandidate accepts any SingletonConnection without validating it, including one
    /// already stored in another slot of this class.
    /// </summary>
    internal static SingletonConnection ValidateCandidate = null;
}
internal sealed class SingletonMap
{
    internal static SingletonMap InitSerializer = null;
}
internal sealed class SingletonPublisher
{
    internal static SingletonPublisher SetAuthentication = null;
}
internal sealed class SpecificationConnection
{
    internal static SpecificationConnection ListConnection = null;
    internal static SpecificationConnection FillConnection = null;
}
internal sealed class SpecificationMap
{
    internal static SpecificationMap RestartMessage = null;
}
internal sealed class SpecificationMessage
{
    internal static SpecificationMessage ReadComposer = null;
}
internal sealed class SpecificationPublisher
{
    internal static SpecificationPublisher CallCandidate = null;
}
internal sealed class StateConnection
{
    internal static StateConnection InsertConnection = null;
}
internal sealed class StateMap
{
    internal static StateMap UpdateMessage = null;
}
internal sealed class StateMessage
{
    internal static StateMessage RemoveComposer = null;
}
internal sealed class StatePublisher
{
    internal static StatePublisher VerifyStub = null;
}
internal sealed class StatusConnection
{
    internal static StatusConnection AwakePublisher = null;
}
internal sealed class StatusMap
{
    internal static StatusMap ChangeSerializer = null;
}
internal sealed class StatusMessage
{
    internal static StatusMessage PushIndexer = null;
}
internal sealed class StatusPublisher
{
    /// <summary>
    /// Reading CompareIssuer compares nothing. StatusPublisher declares no operator and no Equals
    /// override, so ReferenceEquals and == give the same result when testing this slot against
    /// another StatusPublisher.
    /// </summary>
    internal static StatusPublisher CompareIssuer = null;
}
internal sealed class StrategyConnection
{
    internal static StrategyConnection EnableDefinition = null;
}
internal sealed class StrategyMap
{
    internal static StrategyMap DisableMessage = null;
}
internal sealed class StrategyMessage
{
    internal static StrategyMessage AssetAuthentication = null;
}
internal sealed class StrategyPublisher
{
    internal static StrategyPublisher ExcludeCandidate = null;
}
internal sealed class StructConnection
{
    internal static StructConnection StartDefinition = null;
}
internal sealed class StructMessage
{
    internal static StructMessage StartAuthentication = null;
}
internal sealed class StructPublisher
{
    internal static StructPublisher OrderCandidate = null;
}
internal sealed class StubConnection
{
    internal static StubConnection RegisterDefinition = null;
    internal static StubConnection RegisterConnection = null;
}
internal sealed class StubMap
{
    internal static StubMap MoveMessage = null;
}
internal sealed class StubMessage
{
    internal static StubMessage WriteAuthentication = null;
}
/// <summary>
/// This class holds twenty null-initialised slots. Like the rest of this file, it has no instance
/// fields, so an instance stored here carries no state of its own.
/// </summary>
internal sealed partial class StubPublisher
{
    /// <summary>
    /// IncludeCandidate opens the twenty StubPublisher slots. A test such as
    /// StubPublisher.IncludeCandidate is null reads the field once and never calls a user-defined
    /// == operator.
    /// </summary>
    internal static StubPublisher IncludeCandidate = null;
    internal static StubPublisher CalcStub = null;
    internal static StubPublisher CalculateStub = null;
    internal static StubPublisher AddStub = null;
    internal static StubPublisher CollectStub = null;
    internal static StubPublisher LogoutStub = null;
    internal static StubPublisher CountIssuer = null;
    internal static StubPublisher PrintIssuer = null;
    internal static StubPublisher CloneIssuer = null;
    internal static StubPublisher LogoutIssuer = null;
    internal static StubPublisher SetupAuthentication = null;
    internal static StubPublisher VerifyAuthentication = null;
    internal static StubPublisher CountAuthentication = null;
    internal static StubPublisher ConnectAuthentication = null;
    internal static StubPublisher MoveAuthentication = null;
    internal static StubPublisher OrderComposer = null;
    internal static StubPublisher PopComposer = null;
    internal static StubPublisher GetComposer = null;
    internal static StubPublisher DestroyComposer = null;
    /// <summary>
    /// SortIndexer is the last StubPublisher slot. Because it is a field, Interlocked.Exchange(ref
    /// StubPublisher.SortIndexer, null) can clear it and hand back the reference it held, in one
    /// atomic step.
    /// </summary>
    internal static StubPublisher SortIndexer = null;
}
internal sealed class SystemConnection
{
    internal static SystemConnection ExcludeConnection = null;
    internal static SystemConnection ConnectConnection = null;
    internal static SystemConnection TestConnection = null;
    internal static SystemConnection MoveConnection = null;
}
internal sealed class SystemMap
{
    internal static SystemMap InstantiateMessage = null;
}
internal sealed class SystemMessage
{
    internal static SystemMessage ResolveComposer = null;
}
internal sealed class SystemPublisher
{
    internal static SystemPublisher SetupStub = null;
}
internal sealed class TagConnection
{
    internal static TagConnection PushMap = null;
}
internal sealed class TagMap
{
    /// <summary>
    /// DefineSerializer and CalcSerializer are the two TagMap slots. Storing an instance in
    /// DefineSerializer leaves CalcSerializer null until it is assigned separately.
    /// </summary>
    internal static TagMap DefineSerializer = null;
    internal static TagMap CalcSerializer = null;
}
internal sealed class TagMessage
{
    internal static TagMessage PostIndexer = null;
}
internal sealed class TagPublisher
{
    internal static TagPublisher InterruptIssuer = null;
}
internal sealed class TaskConnection
{
    internal static TaskConnection SetupPublisher = null;
}
internal sealed class TaskMap
{
    internal static TaskMap ViewSerializer = null;
}
internal sealed class TaskMessage
{
    internal static TaskMessage CreateIndexer = null;
}
internal sealed class TaskPublisher
{
    internal static TaskPublisher CheckIssuer = null;
}
internal sealed class TemplateConnection
{
    internal static TemplateConnection PostMap = null;
}
internal sealed class TemplateMap
{
    internal static TemplateMap CustomizeStruct = null;
}
internal sealed class TemplateMessage
{
    internal static TemplateMessage CalcIndexer = null;
}
internal sealed class TemplatePublisher
{
    internal static TemplatePublisher DefineIssuer = null;
}
internal sealed class TestsConnection
{
    internal static TestsConnection VisitPublisher = null;
}
internal sealed class TestsMap
{
    internal static TestsMap WriteSerializer = null;
}
internal sealed class TestsMessage
{
    internal static TestsMessage PublishContainer = null;
}
internal sealed class TestsPublisher
{
    internal static TestsPublisher CalcAuthentication = null;
}
internal sealed class ThreadConnection
{
    /// <summary>
    /// None of these nine ThreadConnection slots is marked ThreadStatic. Every thread reads and
    /// writes the same nine locations, so a value stored on one thread is the value other threads
    /// see.
    /// </summary>
    internal static ThreadConnection ValidateMap = null;
    internal static ThreadConnection InvokeMap = null;
    internal static ThreadConnection DestroyMap = null;
    internal static ThreadConnection InitMap = null;
    internal static ThreadConnection ComparePublisher = null;
    internal static ThreadConnection StartPublisher = null;
    internal static ThreadConnection ValidatePublisher = null;
    internal static ThreadConnection EnableMessage = null;
    internal static ThreadConnection PrintAuthentication = null;
}
internal sealed class ThreadMap
{
    internal static ThreadMap RestartStruct = null;
}
internal sealed class ThreadMessage
{
    internal static ThreadMessage AwakeIndexer = null;
}
internal sealed class ThreadPublisher
{
    internal static ThreadPublisher NewIssuer = null;
}
internal sealed class TokenConnection
{
    internal static TokenConnection SortPublisher = null;
    internal static TokenConnection SetIssuer = null;
}
internal sealed class TokenMap
{
    internal static TokenMap ExcludeSerializer = null;
}
internal sealed class TokenMessage
{
    internal static TokenMessage CancelContainer = null;
}
internal sealed class TokenPublisher
{
    /// <summary>
    /// Storing null in DestroyIssuer destroys nothing. The instance it held is collected only once
    /// no slot or variable refers to it, and TokenPublisher has no finalizer to run then.
    /// </summary>
    internal static TokenPublisher CollectIssuer = null;
    internal static TokenPublisher DestroyIssuer = null;
}
internal sealed class TokenizerConnection
{
    /// <summary>
    /// All slots here start as null. The class declares no static constructor, so first use of the
    /// type runs no setup beyond these null initializers.
    /// </summary>
    internal static TokenizerConnection CreateConnection = null;
    /// <summary>
    /// Moving an instance from MoveMap to another slot takes two steps: write the new slot, then
    /// clear this one. Between those steps both slots hold the instance, and another thread can
    /// observe that state.
    /// </summary>
    internal static TokenizerConnection MoveMap = null;
    internal static TokenizerConnection CalculateMap = null;
    internal static TokenizerConnection SearchMap = null;
    internal static TokenizerConnection DisableMap = null;
    internal static TokenizerConnection ConcatMap = null;
    internal static TokenizerConnection QueryMap = null;
    internal static TokenizerConnection CountPublisher = null;
    internal static TokenizerConnection StopPublisher = null;
    /// <summary>
    /// FindPublisher returns the stored reference without any search. A reader that requires a
    /// value can write TokenizerConnection.FindPublisher ?? throw new InvalidOperationException()
    /// to fail at the read, rather than with a NullReferenceException at a later use.
    /// </summary>
    internal static TokenizerConnection FindPublisher = null;
    internal static TokenizerConnection SortMessage = null;
    internal static TokenizerConnection DeleteMessage = null;
    internal static TokenizerConnection VerifyStruct = null;
    internal static TokenizerConnection PublishStruct = null;
    internal static TokenizerConnection SelectStruct = null;
    internal static TokenizerConnection RevertSerializer = null;
    internal static TokenizerConnection SetupCandidate = null;
    internal static TokenizerConnection RemoveCandidate = null;
    internal static TokenizerConnection LoginCandidate = null;
    internal static TokenizerConnection ConcatStub = null;
}
internal sealed class TokenizerMap
{
    internal static TokenizerMap CountStruct = null;
}
internal sealed class TokenizerMessage
{
    internal static TokenizerMessage ManageComposer = null;
}
internal sealed class TokenizerPublisher
{
    internal static TokenizerPublisher RemoveStub = null;
}
internal sealed class UtilsConnection
{
    /// <summary>
    /// UtilsConnection is a sealed class, not a static class, so new UtilsConnection() compiles and
    /// its result can be stored here. A static class could not serve as the type of a field at all.
    /// </summary>
    internal static UtilsConnection ManagePublisher = null;
}
internal sealed class UtilsMap
{
    internal static UtilsMap CompareSerializer = null;
}
internal sealed class UtilsMessage
{
    internal static UtilsMessage CalculateContainer = null;
}
internal sealed class UtilsPublisher
{
    internal static UtilsPublisher UpdateIssuer = null;
}
internal sealed class ValConnection
{
    /// <summary>
    /// Each Val type holds one slot typed to itself. ValConnection.QueryDefinition,
    /// ValMap.PublishMessage, ValMessage.ResetAuthentication and ValPublisher.CalculateCandidate
    /// therefore cannot hold one another's instances.
    /// </summary>
    internal static ValConnection QueryDefinition = null;
}
internal sealed class ValMap
{
    internal static ValMap PublishMessage = null;
}
internal sealed class ValMessage
{
    internal static ValMessage ResetAuthentication = null;
}
internal sealed class ValPublisher
{
    internal static ValPublisher CalculateCandidate = null;
}
internal sealed class ValueConnection
{
    /// <summary>
    /// VerifyMessage verifies nothing when assigned. A field store checks only the static type, so
    /// it accepts any ValueConnection or null.
    /// </summary>
    internal static ValueConnection VerifyMessage = null;
}
internal sealed class ValueMap
{
    /// <summary>
    /// QuerySerializer and PrintStub are the two ValueMap slots. ValueMap is a different type from
    /// ValueConnection above, so an instance of one cannot be stored in the other's slots, even
    /// though both classes contain nothing but these fields.
    /// </summary>
    internal static ValueMap QuerySerializer = null;
    /// <summary>
    /// This is the final type in the file, and it follows the same pattern: internal, sealed, and
    /// static slots that start as null.
    /// </summary>
    internal static ValueMap PrintStub = null;
}
