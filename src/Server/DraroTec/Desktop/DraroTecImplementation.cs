/*
 * Declares a flat set of internal sealed classes that hold only static fields and no methods, so
 * no control or data moves through this file on its own. Most classes keep a static readonly field
 * named reason typed as the class itself, and fifteen also keep a second such field named
 * previousGenerator. None of these fields has an initializer, and no class has a static
 * constructor, so all of them stay null. Seven classes instead give reason a writable type taken
 * from elsewhere, and those are the only static slots here that other code in the assembly can
 * change. One delegate type, VectorStack, describes a handler that takes a sender object and a
 * LineList.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace CytaTro.Server.DraroTec.Desktop {
    /// <summary>
    /// The class declares no constructor, so it gets an implicit parameterless one. Code in this
    /// assembly can create instances, but they have no instance fields and differ only by
    /// reference.
    /// </summary>
    internal sealed class PackageSite {
        /// <summary>
        /// A static readonly field can be set only by its own class's initializer or static
        /// constructor, and PackageSite has neither. reason therefore holds null for the whole run,
        /// and a call such as PackageSite.reason.GetHashCode() throws NullReferenceException. The
        /// same holds for every self-typed readonly field that follows in this file.
        /// </summary>
        internal static readonly PackageSite reason;
    }
    internal sealed class PackageStream {
        /// <summary>
        /// In a sealed class, protected internal gives no more access than internal, because no
        /// subclass can exist to use the protected part. Access stays limited to this assembly, the
        /// same as for the plain internal fields around it, so switching between the two modifiers
        /// changes no caller.
        /// </summary>
        protected internal static readonly PackageStream reason;
    }
    /// <summary>
    /// PageCollection has no base type and no member other than reason. It stores no elements and
    /// cannot be used in foreach, because it has no GetEnumerator.
    /// </summary>
    internal sealed class PageCollection {
        protected internal static readonly PageCollection reason;
    }
    internal sealed class PageDictionary {
        /// <summary>
        /// PageDictionary has no indexer and no key lookup, so an expression such as
        /// PageDictionary.reason["x"] does not compile.
        /// </summary>
        internal static readonly PageDictionary reason;
    }
    /// <summary>
    /// Despite its name, PageEventArgs derives only from object and not from System.EventArgs. It
    /// does not inherit EventArgs.Empty, and it cannot be passed where a parameter is typed as
    /// EventArgs.
    /// </summary>
    internal sealed class PageEventArgs {
        internal static readonly PageEventArgs reason;
    }
    internal sealed class PageList {
        protected internal static readonly PageList reason;
    }
    internal sealed class PageManager {
        internal static readonly PageManager reason;
    }
    internal sealed class PageOptions {
        protected internal static readonly PageOptions reason;
    }
    internal sealed class PageProvider {
        internal static readonly PageProvider reason;
    }
    /// <summary>
    /// PageQueue has no base type and declares no Enqueue or Dequeue, so it keeps no
    /// first-in-first-out order of anything. Its only member is the null reason field.
    /// </summary>
    internal sealed class PageQueue {
        protected internal static readonly PageQueue reason;
    }
    internal sealed class PageStream {
        internal static readonly PageStream reason;
    }
    internal sealed class PageToken {
        protected internal static readonly PageToken reason;
    }
    internal sealed class PageTree {
        protected internal static readonly PageTree reason;
    }
    internal sealed class Pane {
        internal static readonly Pane reason;
    }
    internal sealed class PaneContext {
        internal static readonly PaneContext reason;
    }
    internal sealed class PaneEditor {
        internal static readonly PaneEditor reason;
    }
    internal sealed class PaneSet {
        internal static readonly PaneSet reason;
    }
    internal sealed class PaneSite {
        internal static readonly PaneSite reason;
    }
    internal sealed class Partition {
        internal static readonly Partition reason;
    }
    internal sealed class PartitionCollection {
        /// <summary>
        /// Unlike most of its neighbours, this field is neither readonly nor typed as its own
        /// class. It is a writable DataRow slot that starts as null, and any code in the assembly
        /// can replace or clear it. A DataRow refers to its owning DataTable, so while a row sits
        /// here its table also stays reachable.
        /// </summary>
        internal static System.Data.DataRow reason;
    }
    internal sealed class PartitionConverter {
        protected internal static readonly PartitionConverter reason;
    }
    internal sealed class PartitionInvoker {
        protected internal static readonly PartitionInvoker reason;
    }
    internal sealed class PartitionList {
        internal static readonly PartitionList reason;
    }
    internal sealed class PartitionLoader {
        protected internal static readonly PartitionLoader reason;
    }
    internal sealed class PartitionOptions {
        internal static readonly PartitionOptions reason;
    }
    internal sealed class PartitionSerializer {
        internal static readonly PartitionSerializer reason;
    }
    internal sealed class PartitionTree {
        protected internal static readonly PartitionTree reason;
    }
    /// <summary>
    /// PathAttribute does not derive from System.Attribute, so C# rejects it in attribute position,
    /// as in [Path] or [PathAttribute]. It can be used only as an ordinary type.
    /// </summary>
    internal sealed class PathAttribute {
        internal static readonly PathAttribute reason;
    }
    internal sealed class PathContext {
        internal static readonly PathContext reason;
    }
    /// <summary>
    /// PathConverter has no base type, so it is not a System.ComponentModel.TypeConverter and has
    /// none of that class's ConvertFrom or ConvertTo methods.
    /// </summary>
    internal sealed class PathConverter {
        internal static readonly PathConverter reason;
    }
    internal sealed class PathEventArgs {
        internal static readonly PathEventArgs reason;
    }
    internal sealed class PathFactory {
        internal static readonly PathFactory reason;
    }
    internal sealed class PathHelper {
        internal static readonly PathHelper reason;
    }
    internal sealed class PathLoader {
        internal static readonly PathLoader reason;
    }
    internal sealed class PathManager {
        protected internal static readonly PathManager reason;
    }
    internal sealed class PathOptions {
        protected internal static readonly PathOptions reason;
    }
    internal sealed class PathQueue {
        protected internal static readonly PathQueue reason;
    }
    internal sealed class PathSerializer {
        protected internal static readonly PathSerializer reason;
    }
    /// <summary>
    /// PathStack has no base type and declares no Push or Pop, so it keeps no last-in-first-out
    /// order. Only the static null reason field is reachable through it.
    /// </summary>
    internal sealed class PathStack {
        protected internal static readonly PathStack reason;
    }
    internal sealed class PathToken {
        internal static readonly PathToken reason;
    }
    internal sealed class PathTree {
        protected internal static readonly PathTree reason;
    }
    internal sealed class PcitureDesigner {
        internal static readonly PcitureDesigner reason;
    }
    internal sealed class PcitureHelper {
        internal static readonly PcitureHelper reason;
    }
    internal sealed class PcitureInfo {
        internal static readonly PcitureInfo reason;
    }
    internal sealed class PcitureLoader {
        internal static readonly PcitureLoader reason;
    }
    internal sealed class PcitureResolver {
        internal static readonly PcitureResolver reason;
    }
    internal sealed class PcitureService {
        internal static readonly PcitureService reason;
    }
    internal sealed class PcitureType {
        internal static readonly PcitureType reason;
        /// <summary>
        /// previousGenerator is a second static readonly field of the same type and, like reason,
        /// is never assigned, so both slots hold null. For example,
        /// ReferenceEquals(PcitureType.reason, PcitureType.previousGenerator) returns true, because
        /// both sides are null.
        /// </summary>
        protected internal static readonly PcitureType previousGenerator;
    }
    internal sealed class PluginContext {
        protected internal static readonly PluginContext reason;
    }
    internal sealed class PluginDictionary {
        internal static readonly PluginDictionary reason;
    }
    internal sealed class PluginHelper {
        internal static readonly PluginHelper reason;
    }
    internal sealed class PluginInfo {
        internal static readonly PluginInfo reason;
    }
    internal sealed class PluginLayout {
        protected internal static readonly PluginLayout reason;
    }
    internal sealed class PluginQueue {
        protected internal static readonly PluginQueue reason;
    }
    internal sealed class PluginResolver {
        internal static readonly PluginResolver reason;
    }
    internal sealed class PluginSerializer {
        protected internal static readonly PluginSerializer reason;
    }
    internal sealed class PluginSet {
        protected internal static readonly PluginSet reason;
    }
    internal sealed class PluginSite {
        protected internal static readonly PluginSite reason;
    }
    internal sealed class PluginStack {
        protected internal static readonly PluginStack reason;
    }
    internal sealed class ProcessContext {
        internal static readonly ProcessContext reason;
    }
    internal sealed class ProcessInvoker {
        internal static readonly ProcessInvoker reason;
    }
    internal sealed class ProcessList {
        internal static readonly ProcessList reason;
    }
    internal sealed class ProcessOptions {
        protected internal static readonly ProcessOptions reason;
    }
    internal sealed class ProcessResolver {
        protected internal static readonly ProcessResolver reason;
    }
    internal sealed class ProcessSerializer {
        protected internal static readonly ProcessSerializer reason;
    }
    internal sealed class ProcessSet {
        protected internal static readonly ProcessSet reason;
    }
    internal sealed class ProcessSite {
        protected internal static readonly ProcessSite reason;
    }
    internal sealed class ProcessStream {
        internal static readonly ProcessStream reason;
    }
    internal sealed class ProcessTable {
        internal static readonly ProcessTable reason;
    }
    internal sealed class ProcessToken {
        internal static readonly ProcessToken reason;
    }
    internal sealed class ProjectCollection {
        internal static readonly ProjectCollection reason;
    }
    internal sealed class ProjectDictionary {
        internal static readonly ProjectDictionary reason;
    }
    internal sealed class ProjectInvoker {
        internal static readonly ProjectInvoker reason;
    }
    internal sealed class ProjectLayout {
        internal static readonly ProjectLayout reason;
    }
    internal sealed class ProjectList {
        internal static readonly ProjectList reason;
    }
    internal sealed class ProjectProvider {
        protected internal static readonly ProjectProvider reason;
    }
    internal sealed class ProjectQueue {
        internal static readonly ProjectQueue reason;
    }
    internal sealed class ProjectService {
        /// <summary>
        /// This reason is writable, starts as null and is typed CytaTro.Utils.RUDataTable. Because
        /// it is static rather than per instance, each assignment from anywhere in the assembly
        /// replaces the one value that every reader then sees.
        /// </summary>
        internal static CytaTro.Utils.RUDataTable reason;
    }
    internal sealed class ProjectSettings {
        internal static readonly ProjectSettings reason;
    }
    internal sealed class ProjectSite {
        internal static readonly ProjectSite reason;
        /// <summary>
        /// Here reason is internal and previousGenerator is protected internal. Because ProjectSite
        /// is sealed, both reach exactly the same callers, and both stay null for the reason given
        /// at PackageSite.
        /// </summary>
        protected internal static readonly ProjectSite previousGenerator;
    }
    internal sealed class ProjectStream {
        internal static readonly ProjectStream reason;
    }
    internal sealed class ProjectType {
        internal static readonly ProjectType reason;
    }
    internal sealed class QueueCollection {
        protected internal static readonly QueueCollection reason;
    }
    internal sealed class QueueContext {
        internal static readonly QueueContext reason;
    }
    internal sealed class QueueConverter {
        internal static readonly QueueConverter reason;
    }
    internal sealed class QueueDesigner {
        internal static readonly QueueDesigner reason;
    }
    internal sealed class QueueInfo {
        protected internal static readonly QueueInfo reason;
    }
    internal sealed class QueueList {
        internal static readonly QueueList reason;
    }
    internal sealed class QueueManager {
        internal static readonly QueueManager reason;
    }
    internal sealed class QueueOptions {
        internal static readonly QueueOptions reason;
    }
    internal sealed class QueueResolver {
        protected internal static readonly QueueResolver reason;
    }
    internal sealed class QueueSerializer {
        internal static readonly QueueSerializer reason;
    }
    internal sealed class QueueService {
        internal static readonly QueueService reason;
    }
    internal sealed class QueueSettings {
        internal static readonly QueueSettings reason;
        /// <summary>
        /// QueueSettings repeats the two-slot pattern: reason and previousGenerator are both
        /// readonly, self-typed and null, so comparing them with == yields true.
        /// </summary>
        protected internal static readonly QueueSettings previousGenerator;
    }
    internal sealed class QueueStack {
        internal static readonly QueueStack reason;
    }
    internal sealed class ReferenceDesigner {
        protected internal static readonly ReferenceDesigner reason;
    }
    internal sealed class ReferenceDictionary {
        protected internal static readonly ReferenceDictionary reason;
    }
    /// <summary>
    /// ReferenceEventArgs has object as its only base, so a cast such as
    /// (System.EventArgs)ReferenceEventArgs.reason fails to compile. Two unrelated classes, one of
    /// them sealed, cannot be converted into each other.
    /// </summary>
    internal sealed class ReferenceEventArgs {
        internal static readonly ReferenceEventArgs reason;
    }
    internal sealed class ReferenceLayout {
        internal static readonly ReferenceLayout reason;
    }
    internal sealed class ReferenceLoader {
        internal static readonly ReferenceLoader reason;
    }
    internal sealed class ReferenceManager {
        internal static readonly ReferenceManager reason;
    }
    internal sealed class ReferenceService {
        internal static readonly ReferenceService reason;
    }
    internal sealed class ReferenceSet {
        protected internal static readonly ReferenceSet reason;
    }
    internal sealed class ReferenceSite {
        protected internal static readonly ReferenceSite reason;
    }
    internal sealed class ReferenceStream {
        protected internal static readonly ReferenceStream reason;
    }
    /// <summary>
    /// This Registry class is an empty holder local to the namespace and contains no code that
    /// reads or writes the Windows registry. Microsoft.Win32 is not imported here, so the short
    /// name refers to this class only.
    /// </summary>
    internal sealed class Registry {
        internal static readonly Registry reason;
    }
    internal sealed class RegistryEditor {
        protected internal static readonly RegistryEditor reason;
    }
    internal sealed class RegistryEventArgs {
        internal static readonly RegistryEventArgs reason;
        /// <summary>
        /// Both slots are null. previousGenerator adds a second reference of the same type but no
        /// new state.
        /// </summary>
        protected internal static readonly RegistryEventArgs previousGenerator;
    }
    internal sealed class RegistryHelper {
        protected internal static readonly RegistryHelper reason;
    }
    internal sealed class RegistryInvoker {
        internal static readonly RegistryInvoker reason;
    }
    internal sealed class RegistryOptions {
        protected internal static readonly RegistryOptions reason;
    }
    /// <summary>
    /// RegistryScope does not implement IDisposable, so it cannot appear in a using statement to
    /// mark where a scope ends.
    /// </summary>
    internal sealed class RegistryScope {
        internal static readonly RegistryScope reason;
    }
    internal sealed class RegistrySite {
        internal static readonly RegistrySite reason;
    }
    internal sealed class RegistryTable {
        protected internal static readonly RegistryTable reason;
    }
    internal sealed class Resource {
        internal static readonly Resource reason;
    }
    internal sealed class ResourceContext {
        internal static readonly ResourceContext reason;
    }
    internal sealed class ResourceConverter {
        protected internal static readonly ResourceConverter reason;
    }
    internal sealed class ResourceProvider {
        internal static readonly ResourceProvider reason;
    }
    internal sealed class ResourceScope {
        internal static readonly ResourceScope reason;
    }
    internal sealed class ResourceSerializer {
        internal static readonly ResourceSerializer reason;
    }
    internal sealed class ResourceSettings {
        internal static readonly ResourceSettings reason;
    }
    internal sealed class ResourceSite {
        internal static readonly ResourceSite reason;
    }
    internal sealed class ResourceStack {
        internal static readonly ResourceStack reason;
    }
    internal sealed class ResourceTable {
        /// <summary>
        /// This is a writable static field whose type comes from a namespace outside the CytaTro
        /// root. The file compiles only where the assembly that defines that namespace is
        /// referenced. The field holds null until some code in this assembly assigns it.
        /// </summary>
        internal static RoyalDocumentLibrary.RoyalManagementEndpoint reason;
    }
    internal sealed class SelectionFactory {
        protected internal static readonly SelectionFactory reason;
    }
    internal sealed class SelectionHelper {
        internal static readonly SelectionHelper reason;
        /// <summary>
        /// Here reason is internal and previousGenerator is protected internal, which in a sealed
        /// class reach the same callers. Both stay null.
        /// </summary>
        protected internal static readonly SelectionHelper previousGenerator;
    }
    internal sealed class SelectionInfo {
        internal static readonly SelectionInfo reason;
    }
    internal sealed class SelectionList {
        protected internal static readonly SelectionList reason;
    }
    internal sealed class SelectionOptions {
        internal static readonly SelectionOptions reason;
    }
    internal sealed class SelectionResolver {
        protected internal static readonly SelectionResolver reason;
    }
    internal sealed class SelectionService {
        internal static readonly SelectionService reason;
    }
    internal sealed class SelectionSettings {
        internal static readonly SelectionSettings reason;
    }
    internal sealed class SelectionStack {
        protected internal static readonly SelectionStack reason;
    }
    internal sealed class SelectionTable {
        internal static readonly SelectionTable reason;
    }
    /// <summary>
    /// ServerAttribute does not derive from System.Attribute, so it cannot mark any declaration,
    /// and a reflection call such as GetCustomAttributes never returns an instance of it.
    /// </summary>
    internal sealed class ServerAttribute {
        protected internal static readonly ServerAttribute reason;
    }
    internal sealed class ServerCollection {
        internal static readonly ServerCollection reason;
    }
    internal sealed class ServerFactory {
        protected internal static readonly ServerFactory reason;
    }
    internal sealed class ServerHelper {
        protected internal static readonly ServerHelper reason;
    }
    internal sealed class ServerInfo {
        internal static readonly ServerInfo reason;
    }
    internal sealed class ServerList {
        internal static readonly ServerList reason;
    }
    internal sealed class ServerResolver {
        protected internal static readonly ServerResolver reason;
    }
    internal sealed class ServerSerializer {
        protected internal static readonly ServerSerializer reason;
    }
    internal sealed class ServerSite {
        internal static readonly ServerSite reason;
    }
    internal sealed class ServerType {
        internal static readonly ServerType reason;
    }
    internal sealed class Solution {
        protected internal static readonly Solution reason;
    }
    internal sealed class SolutionContext {
        internal static readonly SolutionContext reason;
    }
    internal sealed class SolutionDictionary {
        protected internal static readonly SolutionDictionary reason;
    }
    internal sealed class SolutionEventArgs {
        protected internal static readonly SolutionEventArgs reason;
    }
    internal sealed class SolutionLayout {
        internal static readonly SolutionLayout reason;
    }
    internal sealed class SolutionLoader {
        internal static readonly SolutionLoader reason;
    }
    internal sealed class SolutionOptions {
        protected internal static readonly SolutionOptions reason;
    }
    internal sealed class SolutionResolver {
        internal static readonly SolutionResolver reason;
    }
    internal sealed class SolutionService {
        protected internal static readonly SolutionService reason;
    }
    internal sealed class SolutionToken {
        protected internal static readonly SolutionToken reason;
    }
    internal sealed class StoreCollection {
        internal static readonly StoreCollection reason;
        /// <summary>
        /// StoreCollection also carries previousGenerator. Like reason, it is readonly, self-typed
        /// and therefore null.
        /// </summary>
        protected internal static readonly StoreCollection previousGenerator;
    }
    internal sealed class StoreDictionary {
        internal static readonly StoreDictionary reason;
    }
    internal sealed class StoreFactory {
        internal static readonly StoreFactory reason;
    }
    internal sealed class StoreLoader {
        internal static readonly StoreLoader reason;
    }
    internal sealed class StoreOptions {
        protected internal static readonly StoreOptions reason;
    }
    internal sealed class StoreService {
        internal static readonly StoreService reason;
    }
    internal sealed class StoreStack {
        protected internal static readonly StoreStack reason;
    }
    internal sealed class StoreTree {
        protected internal static readonly StoreTree reason;
    }
    /// <summary>
    /// This class has no base type, so despite the shared short name it is not a System.IO.Stream.
    /// It has no Read, Write or Dispose, and because it does not implement IDisposable, a using
    /// statement over it does not compile.
    /// </summary>
    internal sealed class Stream {
        protected internal static readonly Stream reason;
    }
    /// <summary>
    /// StreamAttribute has object as its base rather than System.Attribute, so writing [Stream] or
    /// [StreamAttribute] on a declaration is a compile error.
    /// </summary>
    internal sealed class StreamAttribute {
        internal static readonly StreamAttribute reason;
    }
    internal sealed class StreamCollection {
        protected internal static readonly StreamCollection reason;
    }
    internal sealed class StreamDesigner {
        internal static readonly StreamDesigner reason;
    }
    internal sealed class StreamFactory {
        protected internal static readonly StreamFactory reason;
    }
    internal sealed class StreamLayout {
        internal static readonly StreamLayout reason;
    }
    internal sealed class StreamProvider {
        internal static readonly StreamProvider reason;
    }
    internal sealed class StreamScope {
        /// <summary>
        /// StreamScope also does not implement IDisposable, so it gives no disposal point when a
        /// block ends.
        /// </summary>
        internal static readonly StreamScope reason;
    }
    internal sealed class StreamService {
        internal static readonly StreamService reason;
    }
    internal sealed class StreamSettings {
        protected internal static readonly StreamSettings reason;
    }
    internal sealed class StreamSite {
        internal static readonly StreamSite reason;
    }
    internal sealed class StreamStack {
        protected internal static readonly StreamStack reason;
    }
    internal sealed class Stub {
        internal static readonly Stub reason;
    }
    internal sealed class StubCollection {
        internal static readonly StubCollection reason;
    }
    internal sealed class StubDesigner {
        protected internal static readonly StubDesigner reason;
    }
    /// <summary>
    /// StubDictionary has no indexer, no Add and no collection base type, so it cannot store any
    /// key and value pairs.
    /// </summary>
    internal sealed class StubDictionary {
        internal static readonly StubDictionary reason;
        /// <summary>
        /// This is the second null slot of StubDictionary. Its access level differs from reason's,
        /// but the sealed class makes the two equivalent.
        /// </summary>
        protected internal static readonly StubDictionary previousGenerator;
    }
    internal sealed class StubEditor {
        internal static readonly StubEditor reason;
    }
    internal sealed class StubEventArgs {
        protected internal static readonly StubEventArgs reason;
    }
    internal sealed class StubInfo {
        internal static readonly StubInfo reason;
    }
    internal sealed class StubOptions {
        internal static readonly StubOptions reason;
    }
    internal sealed class StubResolver {
        internal static readonly StubResolver reason;
    }
    internal sealed class StubScope {
        internal static readonly StubScope reason;
    }
    internal sealed class StubService {
        protected internal static readonly StubService reason;
    }
    internal sealed class SymbolDictionary {
        protected internal static readonly SymbolDictionary reason;
    }
    internal sealed class SymbolFactory {
        internal static readonly SymbolFactory reason;
    }
    internal sealed class SymbolHelper {
        internal static readonly SymbolHelper reason;
    }
    internal sealed class SymbolInvoker {
        protected internal static readonly SymbolInvoker reason;
    }
    internal sealed class SymbolLayout {
        protected internal static readonly SymbolLayout reason;
    }
    internal sealed class SymbolLoader {
        protected internal static readonly SymbolLoader reason;
    }
    internal sealed class SymbolProvider {
        internal static readonly SymbolProvider reason;
    }
    internal sealed class SymbolSerializer {
        internal static readonly SymbolSerializer reason;
    }
    internal sealed class SymbolSettings {
        internal static readonly SymbolSettings reason;
    }
    internal sealed class SymbolStack {
        internal static readonly SymbolStack reason;
    }
    internal sealed class SymbolStream {
        protected internal static readonly SymbolStream reason;
    }
    internal sealed class SymbolTable {
        internal static readonly SymbolTable reason;
    }
    internal sealed class SymbolTree {
        internal static readonly SymbolTree reason;
    }
    /// <summary>
    /// TemplateAttribute does not derive from System.Attribute, so the compiler rejects it wherever
    /// an attribute is expected.
    /// </summary>
    internal sealed class TemplateAttribute {
        internal static readonly TemplateAttribute reason;
    }
    internal sealed class TemplateConverter {
        internal static readonly TemplateConverter reason;
    }
    internal sealed class TemplateEventArgs {
        protected internal static readonly TemplateEventArgs reason;
    }
    internal sealed class TemplateHelper {
        protected internal static readonly TemplateHelper reason;
    }
    internal sealed class TemplateLoader {
        internal static readonly TemplateLoader reason;
    }
    internal sealed class TemplateManager {
        internal static readonly TemplateManager reason;
    }
    internal sealed class TemplateOptions {
        internal static readonly TemplateOptions reason;
    }
    internal sealed class TemplateResolver {
        protected internal static readonly TemplateResolver reason;
    }
    internal sealed class TemplateSet {
        internal static readonly TemplateSet reason;
    }
    internal sealed class TemplateSite {
        internal static readonly TemplateSite reason;
    }
    internal sealed class TemplateStream {
        internal static readonly TemplateStream reason;
    }
    internal sealed class TemplateTable {
        internal static readonly TemplateTable reason;
        /// <summary>
        /// TemplateTable keeps both reason and previousGenerator as readonly self-typed fields, and
        /// both hold null.
        /// </summary>
        protected internal static readonly TemplateTable previousGenerator;
    }
    internal sealed class TemplateTree {
        protected internal static readonly TemplateTree reason;
    }
    internal sealed class TextFileDesigner {
        protected internal static readonly TextFileDesigner reason;
    }
    internal sealed class TextFileHelper {
        internal static readonly TextFileHelper reason;
    }
    internal sealed class TextFileInvoker {
        internal static readonly TextFileInvoker reason;
    }
    internal sealed class TextFileOptions {
        protected internal static readonly TextFileOptions reason;
    }
    internal sealed class TextFileProvider {
        internal static readonly TextFileProvider reason;
    }
    internal sealed class TextFileSite {
        internal static readonly TextFileSite reason;
    }
    internal sealed class TextFileTree {
        internal static readonly TextFileTree reason;
    }
    internal sealed class TextFileType {
        internal static readonly TextFileType reason;
    }
    /// <summary>
    /// ToolbarAttribute is an ordinary class with object as its base, so it cannot be applied as
    /// [Toolbar].
    /// </summary>
    internal sealed class ToolbarAttribute {
        internal static readonly ToolbarAttribute reason;
    }
    internal sealed class ToolbarConverter {
        protected internal static readonly ToolbarConverter reason;
    }
    internal sealed class ToolbarLoader {
        internal static readonly ToolbarLoader reason;
    }
    internal sealed class ToolbarOptions {
        internal static readonly ToolbarOptions reason;
    }
    internal sealed class ToolbarSet {
        internal static readonly ToolbarSet reason;
    }
    internal sealed class ToolbarSettings {
        internal static readonly ToolbarSettings reason;
    }
    internal sealed class ToolbarSite {
        internal static readonly ToolbarSite reason;
    }
    internal sealed class Toolbox {
        internal static readonly Toolbox reason;
    }
    internal sealed class ToolboxContext {
        protected internal static readonly ToolboxContext reason;
    }
    internal sealed class ToolboxConverter {
        /// <summary>
        /// This reason is a writable System.Reflection.Assembly reference that starts as null.
        /// Assigning a new Assembly replaces the old reference for every reader at once, and
        /// nothing in this class reports the change.
        /// </summary>
        internal static System.Reflection.Assembly reason;
    }
    internal sealed class ToolboxDesigner {
        internal static readonly ToolboxDesigner reason;
    }
    internal sealed class ToolboxEventArgs {
        protected internal static readonly ToolboxEventArgs reason;
    }
    internal sealed class ToolboxFactory {
        internal static readonly ToolboxFactory reason;
    }
    internal sealed class ToolboxHelper {
        protected internal static readonly ToolboxHelper reason;
    }
    internal sealed class ToolboxInvoker {
        protected internal static readonly ToolboxInvoker reason;
    }
    internal sealed class ToolboxLoader {
        internal static readonly ToolboxLoader reason;
    }
    internal sealed class ToolboxProvider {
        protected internal static readonly ToolboxProvider reason;
    }
    internal sealed class ToolboxScope {
        protected internal static readonly ToolboxScope reason;
    }
    internal sealed class ToolboxService {
        /// <summary>
        /// This is a writable List&lt;string&gt; that stays null until something assigns it, so
        /// code must create the list before calling Add, or Add throws NullReferenceException. Once
        /// set, the single list is shared across the assembly. List&lt;T&gt; keeps duplicates, so
        /// adding "a" twice leaves Count at 2.
        /// </summary>
        internal static System.Collections.Generic.List<string> reason;
    }
    internal sealed class ToolboxSite {
        internal static readonly ToolboxSite reason;
    }
    internal sealed class ToolboxStack {
        internal static readonly ToolboxStack reason;
    }
    internal sealed class ToolboxStream {
        protected internal static readonly ToolboxStream reason;
    }
    internal sealed class ToolboxTable {
        internal static readonly ToolboxTable reason;
    }
    internal sealed class ToolboxTree {
        internal static readonly ToolboxTree reason;
    }
    internal sealed class ToolboxType {
        internal static readonly ToolboxType reason;
        protected internal static readonly ToolboxType previousGenerator;
    }
    internal sealed class TreeNodeContext {
        protected internal static readonly TreeNodeContext reason;
    }
    internal sealed class TreeNodeConverter {
        internal static readonly TreeNodeConverter reason;
        /// <summary>
        /// TreeNodeConverter also has previousGenerator. Being readonly with no initializer, it
        /// holds null like reason.
        /// </summary>
        protected internal static readonly TreeNodeConverter previousGenerator;
    }
    internal sealed class TreeNodeDesigner {
        internal static readonly TreeNodeDesigner reason;
    }
    internal sealed class TreeNodeEventArgs {
        internal static readonly TreeNodeEventArgs reason;
    }
    internal sealed class TreeNodeHelper {
        protected internal static readonly TreeNodeHelper reason;
    }
    internal sealed class TreeNodeLayout {
        protected internal static readonly TreeNodeLayout reason;
    }
    internal sealed class TreeNodeList {
        protected internal static readonly TreeNodeList reason;
    }
    internal sealed class TreeNodeOptions {
        protected internal static readonly TreeNodeOptions reason;
    }
    internal sealed class TreeNodeProvider {
        protected internal static readonly TreeNodeProvider reason;
    }
    internal sealed class TreeNodeQueue {
        internal static readonly TreeNodeQueue reason;
    }
    internal sealed class TreeNodeService {
        internal static readonly TreeNodeService reason;
        /// <summary>
        /// Both static slots of TreeNodeService are readonly and unassigned, so both read as null.
        /// </summary>
        protected internal static readonly TreeNodeService previousGenerator;
    }
    internal sealed class TreeNodeSite {
        internal static readonly TreeNodeSite reason;
    }
    internal sealed class TreeNodeTable {
        protected internal static readonly TreeNodeTable reason;
    }
    internal sealed class TreeNodeToken {
        protected internal static readonly TreeNodeToken reason;
    }
    internal sealed class TreeNodeTree {
        internal static readonly TreeNodeTree reason;
    }
    internal sealed class TreeNodeType {
        /// <summary>
        /// A static string field without an initializer starts as null. Reading
        /// TreeNodeType.reason.Length before any assignment throws NullReferenceException. Because
        /// the field is not readonly, any code in the assembly can set it later.
        /// </summary>
        internal static string reason;
    }
    internal sealed class VectorContext {
        internal static readonly VectorContext reason;
    }
    internal sealed class VectorConverter {
        internal static readonly VectorConverter reason;
    }
    internal sealed class VectorEditor {
        protected internal static readonly VectorEditor reason;
    }
    internal sealed class VectorInfo {
        internal static readonly VectorInfo reason;
    }
    internal sealed class VectorManager {
        internal static readonly VectorManager reason;
    }
    internal sealed class VectorOptions {
        protected internal static readonly VectorOptions reason;
    }
    internal sealed class VectorQueue {
        protected internal static readonly VectorQueue reason;
    }
    /// <summary>
    /// VectorScope has no Dispose method, so it cannot be used with a using statement to end a
    /// scope.
    /// </summary>
    internal sealed class VectorScope {
        protected internal static readonly VectorScope reason;
    }
    internal sealed class VectorSettings {
        protected internal static readonly VectorSettings reason;
    }
    /// <summary>
    /// VectorStack describes a handler that takes a sender object and a LineList argument and
    /// returns nothing. If several handlers are combined into one VectorStack value, invoking it
    /// calls them in the order they were added. An exception from one handler propagates and stops
    /// the handlers after it from running.
    /// </summary>
    internal delegate void VectorStack(object sender, LineList e);
    internal sealed class VectorTable {
        internal static readonly VectorTable reason;
    }
    internal sealed class VectorToken {
        internal static readonly VectorToken reason;
    }
    internal sealed class ViewAttribute {
        internal static readonly ViewAttribute reason;
    }
    internal sealed class ViewConverter {
        internal static readonly ViewConverter reason;
    }
    internal sealed class ViewDictionary {
        internal static readonly ViewDictionary reason;
    }
    /// <summary>
    /// ViewEventArgs derives only from object, so it cannot be used where an EventArgs-typed
    /// parameter is required.
    /// </summary>
    internal sealed class ViewEventArgs {
        internal static readonly ViewEventArgs reason;
    }
    internal sealed class ViewFactory {
        protected internal static readonly ViewFactory reason;
    }
    internal sealed class ViewProvider {
        internal static readonly ViewProvider reason;
    }
    internal sealed class ViewResolver {
        internal static readonly ViewResolver reason;
    }
    internal sealed class ViewSerializer {
        protected internal static readonly ViewSerializer reason;
    }
    internal sealed class ViewService {
        internal static readonly ViewService reason;
        /// <summary>
        /// ViewService's previousGenerator is another readonly self-typed field that is never set,
        /// so it is null.
        /// </summary>
        protected internal static readonly ViewService previousGenerator;
    }
    internal sealed class ViewStack {
        /// <summary>
        /// This is a writable List of System.Diagnostics.StackFrame that starts as null and is
        /// reached through the short name List because of the System.Collections.Generic import.
        /// Once assigned, the list keeps every frame it holds reachable until those frames are
        /// removed or the field is replaced.
        /// </summary>
        internal static List<System.Diagnostics.StackFrame> reason;
    }
    /// <summary>
    /// WindowAttribute has no System.Attribute base, so writing [Window] on a declaration does not
    /// compile.
    /// </summary>
    internal sealed class WindowAttribute {
        internal static readonly WindowAttribute reason;
    }
    internal sealed class WindowConverter {
        internal static readonly WindowConverter reason;
    }
    internal sealed class WindowDesigner {
        internal static readonly WindowDesigner reason;
    }
    internal sealed class WindowDictionary {
        protected internal static readonly WindowDictionary reason;
    }
    internal sealed class WindowManager {
        protected internal static readonly WindowManager reason;
    }
    internal sealed class WindowProvider {
        protected internal static readonly WindowProvider reason;
    }
    internal sealed class WindowScope {
        internal static readonly WindowScope reason;
    }
    internal sealed class WindowSettings {
        protected internal static readonly WindowSettings reason;
    }
    internal sealed class WindowSite {
        protected internal static readonly WindowSite reason;
    }
    internal sealed class WindowStack {
        protected internal static readonly WindowStack reason;
    }
    internal sealed class WindowStream {
        protected internal static readonly WindowStream reason;
    }
    internal sealed class XmlFileDesigner {
        protected internal static readonly XmlFileDesigner reason;
    }
    internal sealed class XmlFileHelper {
        internal static readonly XmlFileHelper reason;
    }
    internal sealed class XmlFileInfo {
        protected internal static readonly XmlFileInfo reason;
        /// <summary>
        /// Here the access levels are the reverse of most pairs: reason is protected internal and
        /// previousGenerator is internal. In a sealed class both mean the same assembly-only
        /// access, and both fields stay null.
        /// </summary>
        internal static readonly XmlFileInfo previousGenerator;
    }
    internal sealed class XmlFileOptions {
        protected internal static readonly XmlFileOptions reason;
        /// <summary>
        /// XmlFileOptions uses the same reversed access on its two fields, which changes no caller,
        /// and both fields are null.
        /// </summary>
        internal static readonly XmlFileOptions previousGenerator;
    }
    internal sealed class XmlFileProvider {
        internal static readonly XmlFileProvider reason;
    }
    internal sealed class XmlFileQueue {
        internal static readonly XmlFileQueue reason;
    }
    internal sealed class XmlFileResolver {
        protected internal static readonly XmlFileResolver reason;
    }
    internal sealed class XmlFileScope {
        protected internal static readonly XmlFileScope reason;
    }
    internal sealed class XmlFileStack {
        protected internal static readonly XmlFileStack reason;
        /// <summary>
        /// XmlFileStack has the same reversed pair as the two classes above, and both of its slots
        /// are null.
        /// </summary>
        internal static readonly XmlFileStack previousGenerator;
    }
    internal sealed class XmlFileStream {
        protected internal static readonly XmlFileStream reason;
    }
    internal sealed class XmlFileTable {
        internal static readonly XmlFileTable reason;
    }
    internal sealed class XmlFileTree {
        /// <summary>
        /// As with every readonly reason here, a non-null XmlFileTree.reason could come only from
        /// an initializer or static constructor inside XmlFileTree, because readonly allows no
        /// assignment from anywhere else.
        /// </summary>
        internal static readonly XmlFileTree reason;
    }
}
