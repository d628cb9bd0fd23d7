/*
 * Declares a flat run of internal sealed classes and four void delegates in the Desktop namespace,
 * and no type here has a method, a declared constructor or an instance field. Each class keeps a
 * static field named reason, and some keep a second one named previousGenerator. Most of these
 * fields are static readonly, typed as their own class and never assigned, so they read null for
 * the life of the application domain. A few reason fields are writable and typed as a stream,
 * schema, serializer, exception, response, version info, Type, IList or dictionary, and these are
 * the only state that code can place here. No type calls another, so no call order is needed, and
 * no lock guards the shared slots.
 */
using System;
using System.Xml.Schema;
using System.Reflection;
using System.Collections;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using CytaTro;
using CytaTro.UpdateHandling;
using CytaTro.Server;
using CytaTro.Server.DraroTec;

namespace CytaTro.Server.DraroTec.Desktop {
    /// <summary>
    /// Every class below has this shape unless its own comment says otherwise. It is sealed, so
    /// nothing derives from it. It declares no constructor, so C# gives it an implicit
    /// parameterless one that code in this assembly can call. Such an instance carries no data,
    /// because every field in these classes is static.
    /// </summary>
    internal sealed class ComponentQueue {
        #region Variables
        /// <summary>
        /// The field is static readonly with no initializer, and the class has no static
        /// constructor, so the slot keeps its default value of null for good. C# lets a static
        /// readonly field be set only in its own declaration or in its class's static constructor.
        /// Reading ComponentQueue.reason returns null, and calling a member through it would throw
        /// NullReferenceException.
        /// </summary>
        protected internal static readonly ComponentQueue reason;
        #endregion
    }
    internal sealed class ComponentScope {
        #region Variables
        /// <summary>
        /// On a member of a sealed class, protected internal reaches no further than internal,
        /// because no subclass can exist to use the protected half. With either modifier, the field
        /// is visible to all code in this assembly.
        /// </summary>
        protected internal static readonly ComponentScope reason;
        #endregion
    }
    internal sealed class ComponentService {
        #region Variables
        /// <summary>
        /// Because the field is static, the slot belongs to the type and not to any instance.
        /// ComponentService.reason reads the same value whether zero or many ComponentService
        /// objects exist.
        /// </summary>
        internal static readonly ComponentService reason;
        #endregion
    }
    internal sealed class ComponentSettings {
        #region Variables
        /// <summary>
        /// To give this slot a value, add an initializer here or a static constructor in
        /// ComponentSettings. An assignment from any other type, or from an instance constructor,
        /// does not compile, because the field is readonly.
        /// </summary>
        protected internal static readonly ComponentSettings reason;
        #endregion
    }
    internal sealed class ComponentStack {
        #region Variables
        protected internal static readonly ComponentStack reason;
        #endregion
    }
    /// <summary>
    /// The Attribute suffix does not make this an attribute. The class derives only from object, so
    /// it cannot be applied in square brackets, which needs System.Attribute as a base.
    /// </summary>
    internal sealed class ConditionAttribute {
        #region Variables
        internal static readonly ConditionAttribute reason;
        #endregion
    }
    internal sealed class ConditionContext {
        #region Variables
        protected internal static readonly ConditionContext reason;
        #endregion
    }
    internal sealed class ConditionDesigner {
        #region Variables
        protected internal static readonly ConditionDesigner reason;
        #endregion
    }
    internal sealed class ConditionProvider {
        #region Variables
        internal static readonly ConditionProvider reason;
        #endregion
    }
    internal sealed class ConditionQueue {
        #region Variables
        protected internal static readonly ConditionQueue reason;
        #endregion
    }
    internal sealed class ConditionSerializer {
        #region Variables
        internal static readonly ConditionSerializer reason;
        #endregion
    }
    internal sealed class ConditionSettings {
        #region Variables
        protected internal static readonly ConditionSettings reason;
        #endregion
    }
    internal sealed class ConditionSite {
        #region Variables
        internal static readonly ConditionSite reason;
        #endregion
    }
    internal sealed class ConditionToken {
        #region Variables
        internal static readonly ConditionToken reason;
        #endregion
    }
    internal sealed class ConditionTree {
        #region Variables
        internal static readonly ConditionTree reason;
        #endregion
    }
    internal sealed class ConfigAttribute {
        #region Variables
        internal static readonly ConfigAttribute reason;
        #endregion
    }
    /// <summary>
    /// The class is not enumerable: it implements no interface and has no GetEnumerator, so foreach
    /// over a ConfigCollection does not compile. Its only member is the static reason slot, which
    /// holds no items.
    /// </summary>
    internal sealed class ConfigCollection {
        #region Variables
        protected internal static readonly ConfigCollection reason;
        #endregion
    }
    internal sealed class ConfigDesigner {
        #region Variables
        internal static readonly ConfigDesigner reason;
        #endregion
    }
    /// <summary>
    /// The class holds two separate static slots, reason and previousGenerator, both readonly and
    /// both null. They are distinct storage, so giving one an initializer leaves the other null.
    /// </summary>
    internal sealed class ConfigHelper {
        #region Variables
        protected internal static readonly ConfigHelper reason;
        /// <summary>
        /// Both fields are null, so ConfigHelper.reason == ConfigHelper.previousGenerator evaluates
        /// true, and reason ?? previousGenerator yields null. Reflection with BindingFlags.Static |
        /// BindingFlags.NonPublic on this type returns two fields, against one for a class such as
        /// ConfigInvoker.
        /// </summary>
        internal static readonly ConfigHelper previousGenerator;
        #endregion
    }
    internal sealed class ConfigInvoker {
        #region Variables
        internal static readonly ConfigInvoker reason;
        #endregion
    }
    internal sealed class ConfigLoader {
        #region Variables
        internal static readonly ConfigLoader reason;
        #endregion
    }
    internal sealed class ConfigOptions {
        #region Variables
        internal static readonly ConfigOptions reason;
        #endregion
    }
    internal sealed class ConfigQueue {
        #region Variables
        protected internal static readonly ConfigQueue reason;
        #endregion
    }
    internal sealed class ConfigScope {
        #region Variables
        protected internal static readonly ConfigScope reason;
        #endregion
    }
    internal sealed class ConfigService {
        #region Variables
        internal static readonly ConfigService reason;
        #endregion
    }
    internal sealed class ConfigToken {
        #region Variables
        protected internal static readonly ConfigToken reason;
        #endregion
    }
    internal sealed class ConnectionConverter {
        #region Variables
        protected internal static readonly ConnectionConverter reason;
        #endregion
    }
    /// <summary>
    /// The Dictionary suffix carries no storage. The class has no collection field, and its one
    /// slot holds a single ConnectionDictionary reference, not entries.
    /// </summary>
    internal sealed class ConnectionDictionary {
        #region Variables
        internal static readonly ConnectionDictionary reason;
        #endregion
    }
    internal sealed class ConnectionFactory {
        #region Variables
        protected internal static readonly ConnectionFactory reason;
        internal static readonly ConnectionFactory previousGenerator;
        #endregion
    }
    internal sealed class ConnectionResolver {
        #region Variables
        internal static readonly ConnectionResolver reason;
        protected internal static readonly ConnectionResolver previousGenerator;
        #endregion
    }
    internal sealed class ConnectionSerializer {
        #region Variables
        protected internal static readonly ConnectionSerializer reason;
        #endregion
    }
    internal sealed class ConnectionStack {
        #region Variables
        protected internal static readonly ConnectionStack reason;
        #endregion
    }
    internal sealed class ConnectionToken {
        #region Variables
        protected internal static readonly ConnectionToken reason;
        #endregion
    }
    internal sealed class ConnectionTree {
        #region Variables
        protected internal static readonly ConnectionTree reason;
        #endregion
    }
    internal sealed class ContextConverter {
        #region Variables
        internal static readonly ContextConverter reason;
        #endregion
    }
    internal sealed class ContextDictionary {
        #region Variables
        internal static readonly ContextDictionary reason;
        #endregion
    }
    /// <summary>
    /// Despite its name, the class does not derive from System.EventArgs, so it cannot be passed
    /// where EventArgs is required, such as to an EventHandler. The same holds for every other
    /// EventArgs-named class in this namespace.
    /// </summary>
    internal sealed class ContextEventArgs {
        #region Variables
        internal static readonly ContextEventArgs reason;
        #endregion
    }
    internal sealed class ContextLayout {
        #region Variables
        internal static readonly ContextLayout reason;
        #endregion
    }
    internal sealed class ContextTree {
        #region Variables
        internal static readonly ContextTree reason;
        #endregion
    }
    /// <summary>
    /// Inside this namespace, the simple name ControlCollection means this class. The Windows Forms
    /// ControlCollection is nested inside Control and is reached only through Control, so the two
    /// names do not clash.
    /// </summary>
    internal sealed class ControlCollection {
        #region Variables
        protected internal static readonly ControlCollection reason;
        #endregion
    }
    /// <summary>
    /// A type declared in this namespace takes precedence over
    /// System.Windows.Forms.ControlEventArgs from the using directive. Code here that writes
    /// ControlEventArgs therefore gets this empty class, and the Windows Forms type needs its full
    /// name.
    /// </summary>
    internal sealed class ControlEventArgs {
        #region Variables
        internal static readonly ControlEventArgs reason;
        #endregion
    }
    /// <summary>
    /// Its reason slot is writable and not typed as its own class, unlike the readonly pattern used
    /// by most classes here.
    /// </summary>
    internal sealed class ControlFactory {
        #region Variables
        /// <summary>
        /// The full System.IO name is required, because within this namespace MemoryStream names
        /// the local class declared further down, which has no stream members. The field is not
        /// readonly, so any code in the assembly can store or replace a stream here. This class
        /// never disposes it, so the code that assigns a stream stays responsible for closing it,
        /// and overwriting the reference does not close the old stream.
        /// </summary>
        internal static System.IO.MemoryStream reason;
        #endregion
    }
    internal sealed class ControlHelper {
        #region Variables
        protected internal static readonly ControlHelper reason;
        #endregion
    }
    internal sealed class ControlList {
        #region Variables
        internal static readonly ControlList reason;
        #endregion
    }
    internal sealed class ControlProvider {
        #region Variables
        internal static readonly ControlProvider reason;
        protected internal static readonly ControlProvider previousGenerator;
        #endregion
    }
    internal sealed class ControlQueue {
        #region Variables
        internal static readonly ControlQueue reason;
        #endregion
    }
    internal sealed class ControlResolver {
        #region Variables
        internal static readonly ControlResolver reason;
        #endregion
    }
    internal sealed class ControlScope {
        #region Variables
        protected internal static readonly ControlScope reason;
        #endregion
    }
    internal sealed class ControlService {
        #region Variables
        protected internal static readonly ControlService reason;
        #endregion
    }
    internal sealed class ControlSet {
        #region Variables
        internal static readonly ControlSet reason;
        #endregion
    }
    internal sealed class ControlSettings {
        #region Variables
        /// <summary>
        /// The slot is writable and null until some code assigns it. There is no lock, so two
        /// threads storing schemas here can overwrite each other, the last write wins, and a reader
        /// on another thread may see either reference.
        /// </summary>
        internal static XmlSchema reason;
        #endregion
    }
    internal sealed class ControlStack {
        #region Variables
        /// <summary>
        /// The slot holds a DraroTecException reference. Nothing here clears it, so a stored object
        /// stays reachable until the field is overwritten or set to null.
        /// </summary>
        internal static DraroTecException reason;
        #endregion
    }
    internal sealed class ControlType {
        #region Variables
        internal static readonly ControlType reason;
        #endregion
    }
    internal sealed class DatabaseDesigner {
        #region Variables
        internal static readonly DatabaseDesigner reason;
        #endregion
    }
    internal sealed class DatabaseEditor {
        #region Variables
        protected internal static readonly DatabaseEditor reason;
        #endregion
    }
    internal sealed class DatabaseLayout {
        #region Variables
        protected internal static readonly DatabaseLayout reason;
        #endregion
    }
    internal sealed class DatabaseQueue {
        #region Variables
        internal static readonly DatabaseQueue reason;
        #endregion
    }
    internal sealed class DatabaseResolver {
        #region Variables
        internal static readonly DatabaseResolver reason;
        #endregion
    }
    internal sealed class DatabaseScope {
        #region Variables
        protected internal static readonly DatabaseScope reason;
        #endregion
    }
    /// <summary>
    /// DatabaseSet is a delegate type, not a class: a handler matches if it returns void and takes
    /// an object and a ComponentFactory. Combining handlers with + or += builds an invocation list
    /// that runs in order on each call, and if one handler throws, the remaining handlers do not
    /// run. Invoking a null DatabaseSet variable throws NullReferenceException, so a caller has to
    /// check for null or use ?.Invoke.
    /// </summary>
    internal delegate void DatabaseSet(object sender, ComponentFactory e);
    internal sealed class DatabaseSettings {
        #region Variables
        internal static readonly DatabaseSettings reason;
        #endregion
    }
    internal sealed class DatabaseTable {
        #region Variables
        protected internal static readonly DatabaseTable reason;
        internal static readonly DatabaseTable previousGenerator;
        #endregion
    }
    internal sealed class Deployment {
        #region Variables
        internal static readonly Deployment reason;
        #endregion
    }
    internal sealed class DeploymentCollection {
        #region Variables
        protected internal static readonly DeploymentCollection reason;
        #endregion
    }
    internal sealed class DeploymentContext {
        #region Variables
        internal static readonly DeploymentContext reason;
        protected internal static readonly DeploymentContext previousGenerator;
        #endregion
    }
    internal sealed class DeploymentDictionary {
        #region Variables
        internal static readonly DeploymentDictionary reason;
        #endregion
    }
    internal sealed class DeploymentEditor {
        #region Variables
        internal static readonly DeploymentEditor reason;
        #endregion
    }
    internal sealed class DeploymentHelper {
        #region Variables
        protected internal static readonly DeploymentHelper reason;
        #endregion
    }
    internal sealed class DeploymentInfo {
        #region Variables
        internal static readonly DeploymentInfo reason;
        #endregion
    }
    internal sealed class DeploymentList {
        #region Variables
        protected internal static readonly DeploymentList reason;
        #endregion
    }
    internal sealed class DeploymentManager {
        #region Variables
        /// <summary>
        /// The writable slot has type RoyalVersionInfo and reads null until some code in the
        /// assembly assigns it, so every reader has to handle the null case.
        /// </summary>
        internal static RoyalVersionInfo reason;
        #endregion
    }
    internal sealed class DeploymentProvider {
        #region Variables
        internal static readonly DeploymentProvider reason;
        protected internal static readonly DeploymentProvider previousGenerator;
        #endregion
    }
    internal sealed class DeploymentQueue {
        #region Variables
        internal static readonly DeploymentQueue reason;
        #endregion
    }
    internal sealed class DeploymentSerializer {
        #region Variables
        internal static readonly DeploymentSerializer reason;
        #endregion
    }
    internal sealed class DeploymentSet {
        #region Variables
        protected internal static readonly DeploymentSet reason;
        #endregion
    }
    internal sealed class DeploymentToken {
        #region Variables
        internal static readonly DeploymentToken reason;
        #endregion
    }
    internal sealed class DeviceCollection {
        #region Variables
        /// <summary>
        /// Despite the Collection name, the slot holds a single SerializableException reference. It
        /// is writable and starts null, and because it is static, one stored value is seen by every
        /// reader in the application domain.
        /// </summary>
        internal static SerializableException reason;
        #endregion
    }
    internal sealed class DeviceFactory {
        #region Variables
        internal static readonly DeviceFactory reason;
        #endregion
    }
    internal sealed class DeviceHelper {
        #region Variables
        protected internal static readonly DeviceHelper reason;
        #endregion
    }
    internal sealed class DeviceList {
        #region Variables
        internal static readonly DeviceList reason;
        #endregion
    }
    internal sealed class DeviceLoader {
        #region Variables
        internal static readonly DeviceLoader reason;
        #endregion
    }
    internal sealed class DeviceOptions {
        #region Variables
        internal static readonly DeviceOptions reason;
        #endregion
    }
    internal sealed class DeviceQueue {
        #region Variables
        protected internal static readonly DeviceQueue reason;
        #endregion
    }
    internal sealed class DeviceScope {
        #region Variables
        internal static readonly DeviceScope reason;
        #endregion
    }
    internal sealed class DeviceSet {
        #region Variables
        internal static readonly DeviceSet reason;
        #endregion
    }
    /// <summary>
    /// The class is not a System.IO.Stream: it has no base besides object and no read or write
    /// members, so it cannot be passed to an API that takes a Stream.
    /// </summary>
    internal sealed class DeviceStream {
        #region Variables
        protected internal static readonly DeviceStream reason;
        #endregion
    }
    internal sealed class DeviceToken {
        #region Variables
        internal static readonly DeviceToken reason;
        #endregion
    }
    internal sealed class DialogAttribute {
        #region Variables
        internal static readonly DialogAttribute reason;
        #endregion
    }
    internal sealed class DialogCollection {
        #region Variables
        protected internal static readonly DialogCollection reason;
        #endregion
    }
    internal sealed class DialogContext {
        #region Variables
        protected internal static readonly DialogContext reason;
        #endregion
    }
    internal sealed class DialogConverter {
        #region Variables
        internal static readonly DialogConverter reason;
        #endregion
    }
    internal sealed class DialogDictionary {
        #region Variables
        internal static readonly DialogDictionary reason;
        #endregion
    }
    internal sealed class DialogEventArgs {
        #region Variables
        protected internal static readonly DialogEventArgs reason;
        #endregion
    }
    internal sealed class DialogInfo {
        #region Variables
        internal static readonly DialogInfo reason;
        #endregion
    }
    internal sealed class DialogProvider {
        #region Variables
        internal static readonly DialogProvider reason;
        #endregion
    }
    internal sealed class DialogQueue {
        #region Variables
        protected internal static readonly DialogQueue reason;
        #endregion
    }
    internal sealed class DialogScope {
        #region Variables
        protected internal static readonly DialogScope reason;
        #endregion
    }
    internal sealed class DialogService {
        #region Variables
        internal static readonly DialogService reason;
        #endregion
    }
    internal sealed class DialogSet {
        #region Variables
        internal static readonly DialogSet reason;
        #endregion
    }
    internal sealed class DialogTable {
        #region Variables
        internal static readonly DialogTable reason;
        protected internal static readonly DialogTable previousGenerator;
        #endregion
    }
    internal sealed class DialogToken {
        #region Variables
        protected internal static readonly DialogToken reason;
        #endregion
    }
    internal sealed class DirectoryConverter {
        #region Variables
        protected internal static readonly DirectoryConverter reason;
        #endregion
    }
    internal sealed class DirectoryDesigner {
        #region Variables
        protected internal static readonly DirectoryDesigner reason;
        #endregion
    }
    internal sealed class DirectoryEditor {
        #region Variables
        internal static readonly DirectoryEditor reason;
        #endregion
    }
    internal sealed class DirectoryFactory {
        #region Variables
        internal static readonly DirectoryFactory reason;
        protected internal static readonly DirectoryFactory previousGenerator;
        #endregion
    }
    /// <summary>
    /// This class sits in the enclosing namespace, so the simple name DirectoryInfo here resolves
    /// to it and hides System.IO.DirectoryInfo from the using directive. File-system code in this
    /// namespace must write System.IO.DirectoryInfo in full.
    /// </summary>
    internal sealed class DirectoryInfo {
        #region Variables
        internal static readonly DirectoryInfo reason;
        #endregion
    }
    internal sealed class DirectoryManager {
        #region Variables
        protected internal static readonly DirectoryManager reason;
        #endregion
    }
    internal sealed class DirectoryQueue {
        #region Variables
        protected internal static readonly DirectoryQueue reason;
        #endregion
    }
    internal sealed class DirectoryResolver {
        #region Variables
        internal static readonly DirectoryResolver reason;
        #endregion
    }
    internal sealed class DirectorySerializer {
        #region Variables
        protected internal static readonly DirectorySerializer reason;
        #endregion
    }
    internal sealed class DirectorySet {
        #region Variables
        internal static readonly DirectorySet reason;
        #endregion
    }
    internal sealed class DirectorySettings {
        #region Variables
        protected internal static readonly DirectorySettings reason;
        #endregion
    }
    internal sealed class DirectoryStack {
        #region Variables
        internal static readonly DirectoryStack reason;
        #endregion
    }
    internal sealed class DirectoryToken {
        #region Variables
        protected internal static readonly DirectoryToken reason;
        #endregion
    }
    internal sealed class DiskAttribute {
        #region Variables
        internal static readonly DiskAttribute reason;
        #endregion
    }
    internal sealed class DiskContext {
        #region Variables
        internal static readonly DiskContext reason;
        #endregion
    }
    internal sealed class DiskDesigner {
        #region Variables
        protected internal static readonly DiskDesigner reason;
        #endregion
    }
    internal sealed class DiskEditor {
        #region Variables
        internal static readonly DiskEditor reason;
        #endregion
    }
    internal sealed class DiskFactory {
        #region Variables
        internal static readonly DiskFactory reason;
        #endregion
    }
    internal sealed class DiskInfo {
        #region Variables
        internal static readonly DiskInfo reason;
        #endregion
    }
    internal sealed class DiskLayout {
        #region Variables
        protected internal static readonly DiskLayout reason;
        #endregion
    }
    internal sealed class DiskManager {
        #region Variables
        internal static readonly DiskManager reason;
        #endregion
    }
    internal sealed class DiskProvider {
        #region Variables
        protected internal static readonly DiskProvider reason;
        #endregion
    }
    internal sealed class DiskResolver {
        #region Variables
        protected internal static readonly DiskResolver reason;
        #endregion
    }
    internal sealed class DiskService {
        #region Variables
        internal static readonly DiskService reason;
        protected internal static readonly DiskService previousGenerator;
        #endregion
    }
    /// <summary>
    /// Classes with a Type suffix, such as this one, are reference types that hold no data, not
    /// enums, so they have no named values to compare or switch on.
    /// </summary>
    internal sealed class DiskType {
        #region Variables
        internal static readonly DiskType reason;
        #endregion
    }
    internal sealed class DockingPaneCollection {
        #region Variables
        protected internal static readonly DockingPaneCollection reason;
        #endregion
    }
    internal sealed class DockingPaneContext {
        #region Variables
        internal static readonly DockingPaneContext reason;
        #endregion
    }
    internal sealed class DockingPaneDesigner {
        #region Variables
        internal static readonly DockingPaneDesigner reason;
        #endregion
    }
    internal sealed class DockingPaneList {
        #region Variables
        internal static readonly DockingPaneList reason;
        #endregion
    }
    internal sealed class DockingPaneLoader {
        #region Variables
        internal static readonly DockingPaneLoader reason;
        #endregion
    }
    internal sealed class DockingPaneOptions {
        #region Variables
        /// <summary>
        /// The writable slot is meant for a dictionary keyed by StackFrame, with object-array
        /// values. It is null until assigned, so Add or TryGetValue needs an instance stored here
        /// first. StackFrame does not override Equals or GetHashCode, so keys match by reference,
        /// and two frames captured at the same call site count as two separate keys. Dictionary is
        /// not safe for concurrent writers, and nothing here locks it.
        /// </summary>
        internal static Dictionary<StackFrame, object[]> reason;
        #endregion
    }
    internal sealed class DockingPaneQueue {
        #region Variables
        internal static readonly DockingPaneQueue reason;
        #endregion
    }
    internal sealed class DockingPaneSerializer {
        #region Variables
        protected internal static readonly DockingPaneSerializer reason;
        #endregion
    }
    internal sealed class DockingPaneSettings {
        #region Variables
        protected internal static readonly DockingPaneSettings reason;
        #endregion
    }
    internal sealed class DockingPaneSite {
        #region Variables
        internal static readonly DockingPaneSite reason;
        #endregion
    }
    /// <summary>
    /// DockingPaneTable is another void delegate in the (object sender, e) shape, here with a
    /// NodeQueue argument. A method group converts to it if its parameters match, and delegate
    /// variance also accepts a handler whose second parameter is a reference base type of
    /// NodeQueue.
    /// </summary>
    internal delegate void DockingPaneTable(object sender, NodeQueue e);
    internal sealed class DockingPaneToken {
        #region Variables
        protected internal static readonly DockingPaneToken reason;
        #endregion
    }
    internal sealed class DomainContext {
        #region Variables
        internal static readonly DomainContext reason;
        protected internal static readonly DomainContext previousGenerator;
        #endregion
    }
    internal sealed class DomainEventArgs {
        #region Variables
        internal static readonly DomainEventArgs reason;
        #endregion
    }
    internal sealed class DomainList {
        #region Variables
        internal static readonly DomainList reason;
        #endregion
    }
    internal sealed class DomainLoader {
        #region Variables
        internal static readonly DomainLoader reason;
        #endregion
    }
    internal sealed class DomainProvider {
        #region Variables
        internal static readonly DomainProvider reason;
        #endregion
    }
    internal sealed class DomainQueue {
        #region Variables
        protected internal static readonly DomainQueue reason;
        #endregion
    }
    internal sealed class DomainSerializer {
        #region Variables
        internal static readonly DomainSerializer reason;
        protected internal static readonly DomainSerializer previousGenerator;
        #endregion
    }
    internal sealed class DomainStack {
        #region Variables
        protected internal static readonly DomainStack reason;
        #endregion
    }
    internal sealed class DomainStream {
        #region Variables
        protected internal static readonly DomainStream reason;
        #endregion
    }
    internal sealed class Drive {
        #region Variables
        protected internal static readonly Drive reason;
        #endregion
    }
    internal sealed class DriveContext {
        #region Variables
        internal static readonly DriveContext reason;
        #endregion
    }
    internal sealed class DriveEventArgs {
        #region Variables
        internal static readonly DriveEventArgs reason;
        #endregion
    }
    /// <summary>
    /// This class hides System.IO.DriveInfo in the same way, so code here that needs drive data
    /// must write the full System.IO name.
    /// </summary>
    internal sealed class DriveInfo {
        #region Variables
        internal static readonly DriveInfo reason;
        #endregion
    }
    internal sealed class DriveLayout {
        #region Variables
        internal static readonly DriveLayout reason;
        #endregion
    }
    internal sealed class DriveManager {
        #region Variables
        internal static readonly DriveManager reason;
        protected internal static readonly DriveManager previousGenerator;
        #endregion
    }
    internal sealed class DriveQueue {
        #region Variables
        protected internal static readonly DriveQueue reason;
        #endregion
    }
    internal sealed class DriveSet {
        #region Variables
        internal static readonly DriveSet reason;
        #endregion
    }
    internal sealed class DriveToken {
        #region Variables
        internal static readonly DriveToken reason;
        #endregion
    }
    /// <summary>
    /// This class also hides System.IO.DriveType, which is an enum. In this namespace DriveType is
    /// a class, so enum members such as Fixed cannot be reached through this name.
    /// </summary>
    internal sealed class DriveType {
        #region Variables
        internal static readonly DriveType reason;
        #endregion
    }
    internal sealed class EditorContext {
        #region Variables
        protected internal static readonly EditorContext reason;
        #endregion
    }
    internal sealed class EditorDesigner {
        #region Variables
        internal static readonly EditorDesigner reason;
        #endregion
    }
    internal sealed class EditorEventArgs {
        #region Variables
        internal static readonly EditorEventArgs reason;
        #endregion
    }
    internal sealed class EditorFactory {
        #region Variables
        internal static readonly EditorFactory reason;
        #endregion
    }
    internal sealed class EditorHelper {
        #region Variables
        protected internal static readonly EditorHelper reason;
        #endregion
    }
    internal sealed class EditorInfo {
        #region Variables
        protected internal static readonly EditorInfo reason;
        #endregion
    }
    internal sealed class EditorList {
        #region Variables
        protected internal static readonly EditorList reason;
        #endregion
    }
    internal sealed class EditorOptions {
        #region Variables
        internal static readonly EditorOptions reason;
        #endregion
    }
    internal sealed class EditorSettings {
        #region Variables
        internal static readonly EditorSettings reason;
        #endregion
    }
    internal sealed class EditorSite {
        #region Variables
        protected internal static readonly EditorSite reason;
        #endregion
    }
    internal sealed class EditorStack {
        #region Variables
        protected internal static readonly EditorStack reason;
        #endregion
    }
    internal sealed class EmulatorAttribute {
        #region Variables
        protected internal static readonly EmulatorAttribute reason;
        #endregion
    }
    internal sealed class EmulatorContext {
        #region Variables
        internal static readonly EmulatorContext reason;
        #endregion
    }
    internal sealed class EmulatorConverter {
        #region Variables
        protected internal static readonly EmulatorConverter reason;
        #endregion
    }
    internal sealed class EmulatorFactory {
        #region Variables
        protected internal static readonly EmulatorFactory reason;
        #endregion
    }
    internal sealed class EmulatorInvoker {
        #region Variables
        protected internal static readonly EmulatorInvoker reason;
        #endregion
    }
    internal sealed class EmulatorProvider {
        #region Variables
        protected internal static readonly EmulatorProvider reason;
        #endregion
    }
    internal sealed class EmulatorTree {
        #region Variables
        protected internal static readonly EmulatorTree reason;
        #endregion
    }
    /// <summary>
    /// FileAttribute is a delegate despite its Attribute suffix, so it cannot decorate code. It
    /// serves only as a handler type that takes an object and a PaneHelper and returns nothing.
    /// </summary>
    internal delegate void FileAttribute(object sender, PaneHelper e);
    internal sealed class FileCollection {
        #region Variables
        protected internal static readonly FileCollection reason;
        #endregion
    }
    internal sealed class FileDesigner {
        #region Variables
        internal static readonly FileDesigner reason;
        protected internal static readonly FileDesigner previousGenerator;
        #endregion
    }
    internal sealed class FileEditor {
        #region Variables
        internal static readonly FileEditor reason;
        /// <summary>
        /// FileEditor and FileDesigner share the same two-slot layout, but each type has its own
        /// pair. FileEditor.previousGenerator and FileDesigner.previousGenerator are unrelated
        /// fields of different types, and both are null.
        /// </summary>
        protected internal static readonly FileEditor previousGenerator;
        #endregion
    }
    internal sealed class FileEventArgs {
        #region Variables
        protected internal static readonly FileEventArgs reason;
        #endregion
    }
    internal sealed class FileFactory {
        #region Variables
        internal static readonly FileFactory reason;
        #endregion
    }
    internal sealed class FileHelper {
        #region Variables
        internal static readonly FileHelper reason;
        #endregion
    }
    internal sealed class FileInvoker {
        #region Variables
        internal static readonly FileInvoker reason;
        #endregion
    }
    internal sealed class FileLayout {
        #region Variables
        protected internal static readonly FileLayout reason;
        #endregion
    }
    internal sealed class FileLoader {
        #region Variables
        internal static readonly FileLoader reason;
        #endregion
    }
    internal sealed class FileManager {
        #region Variables
        internal static readonly FileManager reason;
        #endregion
    }
    internal sealed class FileResolver {
        #region Variables
        protected internal static readonly FileResolver reason;
        #endregion
    }
    internal sealed class FileSite {
        #region Variables
        internal static readonly FileSite reason;
        #endregion
    }
    internal sealed class FileStack {
        #region Variables
        protected internal static readonly FileStack reason;
        #endregion
    }
    internal sealed class FileTable {
        #region Variables
        internal static readonly FileTable reason;
        #endregion
    }
    internal sealed class FormAttribute {
        #region Variables
        protected internal static readonly FormAttribute reason;
        #endregion
    }
    internal sealed class FormConverter {
        #region Variables
        protected internal static readonly FormConverter reason;
        internal static readonly FormConverter previousGenerator;
        #endregion
    }
    internal sealed class FormDesigner {
        #region Variables
        internal static readonly FormDesigner reason;
        #endregion
    }
    internal sealed class FormDictionary {
        #region Variables
        protected internal static readonly FormDictionary reason;
        #endregion
    }
    internal sealed class FormEventArgs {
        #region Variables
        internal static readonly FormEventArgs reason;
        #endregion
    }
    internal sealed class FormFactory {
        #region Variables
        protected internal static readonly FormFactory reason;
        #endregion
    }
    internal sealed class FormLayout {
        #region Variables
        internal static readonly FormLayout reason;
        #endregion
    }
    internal sealed class FormLoader {
        #region Variables
        protected internal static readonly FormLoader reason;
        #endregion
    }
    internal sealed class FormProvider {
        #region Variables
        internal static readonly FormProvider reason;
        #endregion
    }
    internal sealed class FormStack {
        #region Variables
        internal static readonly FormStack reason;
        #endregion
    }
    internal sealed class FormTree {
        #region Variables
        internal static readonly FormTree reason;
        #endregion
    }
    internal sealed class FunctionContext {
        #region Variables
        protected internal static readonly FunctionContext reason;
        internal static readonly FunctionContext previousGenerator;
        #endregion
    }
    internal sealed class FunctionDictionary {
        #region Variables
        internal static readonly FunctionDictionary reason;
        #endregion
    }
    internal sealed class FunctionHelper {
        #region Variables
        internal static readonly FunctionHelper reason;
        #endregion
    }
    internal sealed class FunctionLoader {
        #region Variables
        protected internal static readonly FunctionLoader reason;
        #endregion
    }
    internal sealed class FunctionScope {
        #region Variables
        internal static readonly FunctionScope reason;
        #endregion
    }
    internal sealed class FunctionSettings {
        #region Variables
        protected internal static readonly FunctionSettings reason;
        #endregion
    }
    internal sealed class FunctionStream {
        #region Variables
        protected internal static readonly FunctionStream reason;
        #endregion
    }
    internal sealed class FunctionTable {
        #region Variables
        protected internal static readonly FunctionTable reason;
        #endregion
    }
    /// <summary>
    /// The class has no parent or child fields, so despite the Tree name an instance links to
    /// nothing. Its only reference is the static reason slot, which is null.
    /// </summary>
    internal sealed class FunctionTree {
        #region Variables
        internal static readonly FunctionTree reason;
        #endregion
    }
    internal sealed class FunctionType {
        #region Variables
        internal static readonly FunctionType reason;
        #endregion
    }
    internal sealed class GroupContext {
        #region Variables
        internal static readonly GroupContext reason;
        protected internal static readonly GroupContext previousGenerator;
        #endregion
    }
    internal sealed class GroupDictionary {
        #region Variables
        /// <summary>
        /// Despite the Dictionary name, this writable static slot is typed Type and holds one
        /// reference. It is null until assigned, and every reader in the application domain sees
        /// the same value.
        /// </summary>
        internal static Type reason;
        #endregion
    }
    internal sealed class GroupEventArgs {
        #region Variables
        protected internal static readonly GroupEventArgs reason;
        #endregion
    }
    internal sealed class GroupInfo {
        #region Variables
        protected internal static readonly GroupInfo reason;
        #endregion
    }
    internal sealed class GroupInvoker {
        #region Variables
        internal static readonly GroupInvoker reason;
        #endregion
    }
    internal sealed class GroupManager {
        #region Variables
        internal static readonly GroupManager reason;
        #endregion
    }
    internal sealed class GroupOptions {
        #region Variables
        internal static readonly GroupOptions reason;
        #endregion
    }
    internal sealed class GroupProvider {
        #region Variables
        internal static readonly GroupProvider reason;
        #endregion
    }
    internal sealed class GroupResolver {
        #region Variables
        internal static readonly GroupResolver reason;
        #endregion
    }
    internal sealed class GroupScope {
        #region Variables
        internal static readonly GroupScope reason;
        #endregion
    }
    internal sealed class GroupSerializer {
        #region Variables
        internal static readonly GroupSerializer reason;
        #endregion
    }
    internal sealed class GroupService {
        #region Variables
        protected internal static readonly GroupService reason;
        #endregion
    }
    internal sealed class GroupStream {
        #region Variables
        internal static readonly GroupStream reason;
        #endregion
    }
    internal sealed class IconAttribute {
        #region Variables
        internal static readonly IconAttribute reason;
        #endregion
    }
    internal sealed class IconCollection {
        #region Variables
        internal static readonly IconCollection reason;
        protected internal static readonly IconCollection previousGenerator;
        #endregion
    }
    internal sealed class IconDictionary {
        #region Variables
        protected internal static readonly IconDictionary reason;
        #endregion
    }
    internal sealed class IconEditor {
        #region Variables
        internal static readonly IconEditor reason;
        #endregion
    }
    internal sealed class IconEventArgs {
        #region Variables
        protected internal static readonly IconEventArgs reason;
        #endregion
    }
    internal sealed class IconInfo {
        #region Variables
        protected internal static readonly IconInfo reason;
        #endregion
    }
    internal sealed class IconManager {
        #region Variables
        internal static readonly IconManager reason;
        protected internal static readonly IconManager previousGenerator;
        #endregion
    }
    internal sealed class IconOptions {
        #region Variables
        internal static readonly IconOptions reason;
        #endregion
    }
    internal sealed class IconQueue {
        #region Variables
        protected internal static readonly IconQueue reason;
        #endregion
    }
    internal sealed class IconSite {
        #region Variables
        protected internal static readonly IconSite reason;
        #endregion
    }
    internal sealed class IconStream {
        #region Variables
        protected internal static readonly IconStream reason;
        #endregion
    }
    internal sealed class IconToken {
        #region Variables
        /// <summary>
        /// The writable slot holds an XmlSerializer. A serializer is built for one root type, so a
        /// stored serializer reads and writes XML for that type only. Replacing it changes that
        /// type for every later reader, and no lock orders writers.
        /// </summary>
        internal static XmlSerializer reason;
        #endregion
    }
    internal sealed class IconTree {
        #region Variables
        internal static readonly IconTree reason;
        #endregion
    }
    internal sealed class IconType {
        #region Variables
        internal static readonly IconType reason;
        #endregion
    }
    internal sealed class ImageContext {
        #region Variables
        protected internal static readonly ImageContext reason;
        #endregion
    }
    internal sealed class ImageFactory {
        #region Variables
        /// <summary>
        /// The writable slot holds a DraroTecResponse. Nothing in this class produces or clears
        /// one, so it holds whatever was last assigned to it, or null if nothing was.
        /// </summary>
        internal static DraroTecResponse reason;
        #endregion
    }
    internal sealed class ImageInvoker {
        #region Variables
        internal static readonly ImageInvoker reason;
        #endregion
    }
    internal sealed class ImageLoader {
        #region Variables
        internal static readonly ImageLoader reason;
        #endregion
    }
    internal sealed class ImageManager {
        #region Variables
        protected internal static readonly ImageManager reason;
        #endregion
    }
    internal sealed class ImageQueue {
        #region Variables
        internal static readonly ImageQueue reason;
        #endregion
    }
    internal sealed class ImageService {
        #region Variables
        internal static readonly ImageService reason;
        #endregion
    }
    internal sealed class ImageSettings {
        #region Variables
        internal static readonly ImageSettings reason;
        #endregion
    }
    internal sealed class ImageSite {
        #region Variables
        protected internal static readonly ImageSite reason;
        #endregion
    }
    internal sealed class ImageStack {
        #region Variables
        internal static readonly ImageStack reason;
        #endregion
    }
    internal sealed class ImageTree {
        #region Variables
        internal static readonly ImageTree reason;
        #endregion
    }
    internal sealed class LineCollection {
        #region Variables
        internal static readonly LineCollection reason;
        #endregion
    }
    internal sealed class LineDictionary {
        #region Variables
        protected internal static readonly LineDictionary reason;
        #endregion
    }
    internal sealed class LineFactory {
        #region Variables
        protected internal static readonly LineFactory reason;
        #endregion
    }
    internal sealed class LineProvider {
        #region Variables
        internal static readonly LineProvider reason;
        #endregion
    }
    internal sealed class LineService {
        #region Variables
        internal static readonly LineService reason;
        #endregion
    }
    internal sealed class LineToken {
        #region Variables
        protected internal static readonly LineToken reason;
        #endregion
    }
    internal sealed class LineTree {
        #region Variables
        protected internal static readonly LineTree reason;
        #endregion
    }
    internal sealed class LineType {
        #region Variables
        protected internal static readonly LineType reason;
        #endregion
    }
    internal sealed class MemoryEditor {
        #region Variables
        protected internal static readonly MemoryEditor reason;
        #endregion
    }
    internal sealed class MemoryHelper {
        #region Variables
        protected internal static readonly MemoryHelper reason;
        #endregion
    }
    internal sealed class MemoryInvoker {
        #region Variables
        internal static readonly MemoryInvoker reason;
        #endregion
    }
    internal sealed class MemoryProvider {
        #region Variables
        internal static readonly MemoryProvider reason;
        #endregion
    }
    internal sealed class MemoryQueue {
        #region Variables
        /// <summary>
        /// Despite the Queue name, the writable slot is typed as the non-generic IList. Its
        /// elements are object, so value types added to it are boxed and reads need casts, and it
        /// stays null until some code stores a list.
        /// </summary>
        internal static IList reason;
        #endregion
    }
    internal sealed class MemorySet {
        #region Variables
        internal static readonly MemorySet reason;
        #endregion
    }
    internal sealed class MemorySite {
        #region Variables
        protected internal static readonly MemorySite reason;
        #endregion
    }
    /// <summary>
    /// MemoryStack is a delegate type, not a stack: handlers return void and take an object and a
    /// SolutionType. A multicast MemoryStack runs its handlers in the order they were added, and
    /// removing one with -= drops the last matching occurrence in the list.
    /// </summary>
    internal delegate void MemoryStack(object sender, SolutionType e);
    /// <summary>
    /// This class hides System.IO.MemoryStream for all code in this namespace, which is why the
    /// ControlFactory field spells out System.IO. Its own reason slot is a null reference of this
    /// local type, not a stream.
    /// </summary>
    internal sealed class MemoryStream {
        #region Variables
        internal static readonly MemoryStream reason;
        #endregion
    }
    internal sealed class MemoryType {
        #region Variables
        internal static readonly MemoryType reason;
        #endregion
    }
    internal sealed class MenuAttribute {
        #region Variables
        protected internal static readonly MenuAttribute reason;
        #endregion
    }
    internal sealed class MenuEditor {
        #region Variables
        protected internal static readonly MenuEditor reason;
        #endregion
    }
    internal sealed class MenuEventArgs {
        #region Variables
        protected internal static readonly MenuEventArgs reason;
        #endregion
    }
    /// <summary>
    /// Within this namespace, MenuItem names this class ahead of any MenuItem that a using
    /// directive brings in, so menu code here must qualify a framework type of that name in full.
    /// </summary>
    internal sealed class MenuItem {
        #region Variables
        internal static readonly MenuItem reason;
        #endregion
    }
    internal sealed class MenuItemCollection {
        #region Variables
        protected internal static readonly MenuItemCollection reason;
        #endregion
    }
    internal sealed class MenuItemDesigner {
        #region Variables
        protected internal static readonly MenuItemDesigner reason;
        #endregion
    }
    internal sealed class MenuItemEditor {
        #region Variables
        internal static readonly MenuItemEditor reason;
        #endregion
    }
    internal sealed class MenuItemManager {
        #region Variables
        internal static readonly MenuItemManager reason;
        #endregion
    }
    internal sealed class MenuItemProvider {
        #region Variables
        protected internal static readonly MenuItemProvider reason;
        #endregion
    }
    internal sealed class MenuItemSerializer {
        #region Variables
        internal static readonly MenuItemSerializer reason;
        #endregion
    }
    internal sealed class MenuItemSite {
        #region Variables
        internal static readonly MenuItemSite reason;
        #endregion
    }
    internal sealed class MenuItemStack {
        #region Variables
        internal static readonly MenuItemStack reason;
        #endregion
    }
    internal sealed class MenuLayout {
        #region Variables
        internal static readonly MenuLayout reason;
        #endregion
    }
    internal sealed class MenuResolver {
        #region Variables
        protected internal static readonly MenuResolver reason;
        internal static readonly MenuResolver previousGenerator;
        #endregion
    }
    internal sealed class MenuSite {
        #region Variables
        protected internal static readonly MenuSite reason;
        #endregion
    }
    internal sealed class MenuTable {
        #region Variables
        protected internal static readonly MenuTable reason;
        #endregion
    }
    internal sealed class MenuToken {
        #region Variables
        internal static readonly MenuToken reason;
        #endregion
    }
    internal sealed class MethodAttribute {
        #region Variables
        protected internal static readonly MethodAttribute reason;
        #endregion
    }
    internal sealed class MethodContext {
        #region Variables
        protected internal static readonly MethodContext reason;
        #endregion
    }
    internal sealed class MethodConverter {
        #region Variables
        protected internal static readonly MethodConverter reason;
        #endregion
    }
    internal sealed class MethodDesigner {
        #region Variables
        internal static readonly MethodDesigner reason;
        protected internal static readonly MethodDesigner previousGenerator;
        #endregion
    }
    internal sealed class MethodDictionary {
        #region Variables
        protected internal static readonly MethodDictionary reason;
        #endregion
    }
    internal sealed class MethodEventArgs {
        #region Variables
        protected internal static readonly MethodEventArgs reason;
        #endregion
    }
    internal sealed class MethodFactory {
        #region Variables
        protected internal static readonly MethodFactory reason;
        #endregion
    }
    /// <summary>
    /// This class hides System.Reflection.MethodInfo here. The result of typeof(X).GetMethod(...)
    /// is the reflection type, so it cannot be stored in a variable declared as MethodInfo in this
    /// namespace unless that variable uses the full System.Reflection name or var.
    /// </summary>
    internal sealed class MethodInfo {
        #region Variables
        protected internal static readonly MethodInfo reason;
        #endregion
    }
    /// <summary>
    /// This class likewise hides the Windows Forms MethodInvoker delegate. MethodInvoker is a class
    /// here, so a lambda or method group cannot convert to it, and new MethodInvoker(SomeMethod)
    /// does not compile.
    /// </summary>
    internal sealed class MethodInvoker {
        #region Variables
        protected internal static readonly MethodInvoker reason;
        #endregion
    }
    internal sealed class MethodLayout {
        #region Variables
        protected internal static readonly MethodLayout reason;
        #endregion
    }
    internal sealed class MethodService {
        #region Variables
        protected internal static readonly MethodService reason;
        #endregion
    }
    internal sealed class MethodSite {
        #region Variables
        internal static readonly MethodSite reason;
        #endregion
    }
    internal sealed class MethodStack {
        #region Variables
        protected internal static readonly MethodStack reason;
        #endregion
    }
    internal sealed class MethodStream {
        #region Variables
        protected internal static readonly MethodStream reason;
        #endregion
    }
    internal sealed class MethodTree {
        #region Variables
        internal static readonly MethodTree reason;
        #endregion
    }
    internal sealed class MethodType {
        #region Variables
        internal static readonly MethodType reason;
        #endregion
    }
    internal sealed class NetworkCollection {
        #region Variables
        internal static readonly NetworkCollection reason;
        #endregion
    }
    internal sealed class NetworkConverter {
        #region Variables
        protected internal static readonly NetworkConverter reason;
        #endregion
    }
    internal sealed class NetworkScope {
        #region Variables
        internal static readonly NetworkScope reason;
        #endregion
    }
    internal sealed class NetworkSerializer {
        #region Variables
        protected internal static readonly NetworkSerializer reason;
        #endregion
    }
    internal sealed class NetworkSettings {
        #region Variables
        internal static readonly NetworkSettings reason;
        #endregion
    }
    internal sealed class NetworkSite {
        #region Variables
        internal static readonly NetworkSite reason;
        #endregion
    }
    internal sealed class NetworkStack {
        #region Variables
        protected internal static readonly NetworkStack reason;
        #endregion
    }
    internal sealed class NetworkTree {
        #region Variables
        internal static readonly NetworkTree reason;
        #endregion
    }
    internal sealed class NetworkType {
        #region Variables
        internal static readonly NetworkType reason;
        #endregion
    }
    internal sealed class NodeAttribute {
        #region Variables
        internal static readonly NodeAttribute reason;
        #endregion
    }
    internal sealed class NodeContext {
        #region Variables
        internal static readonly NodeContext reason;
        #endregion
    }
    internal sealed class NodeDictionary {
        #region Variables
        internal static readonly NodeDictionary reason;
        #endregion
    }
    internal sealed class NodeEditor {
        #region Variables
        internal static readonly NodeEditor reason;
        #endregion
    }
    internal sealed class NodeFactory {
        #region Variables
        internal static readonly NodeFactory reason;
        #endregion
    }
    internal sealed class NodeInvoker {
        #region Variables
        internal static readonly NodeInvoker reason;
        #endregion
    }
    internal sealed class NodeLayout {
        #region Variables
        protected internal static readonly NodeLayout reason;
        /// <summary>
        /// Both fields are null, as in the other two-slot classes. reason is protected internal and
        /// previousGenerator is internal, but in a sealed class both are reachable from exactly the
        /// same code.
        /// </summary>
        internal static readonly NodeLayout previousGenerator;
        #endregion
    }
    internal sealed class NodeList {
        #region Variables
        internal static readonly NodeList reason;
        #endregion
    }
    internal sealed class NodeLoader {
        #region Variables
        protected internal static readonly NodeLoader reason;
        #endregion
    }
    internal sealed class NodeProvider {
        #region Variables
        protected internal static readonly NodeProvider reason;
        #endregion
    }
    internal sealed class NodeSite {
        #region Variables
        protected internal static readonly NodeSite reason;
        #endregion
    }
    internal sealed class NodeTable {
        #region Variables
        internal static readonly NodeTable reason;
        #endregion
    }
    internal sealed class NodeToken {
        #region Variables
        internal static readonly NodeToken reason;
        #endregion
    }
    internal sealed class OptionsDictionary {
        #region Variables
        internal static readonly OptionsDictionary reason;
        #endregion
    }
    internal sealed class OptionsEditor {
        #region Variables
        protected internal static readonly OptionsEditor reason;
        #endregion
    }
    internal sealed class OptionsHelper {
        #region Variables
        protected internal static readonly OptionsHelper reason;
        #endregion
    }
    internal sealed class OptionsInvoker {
        #region Variables
        protected internal static readonly OptionsInvoker reason;
        #endregion
    }
    internal sealed class OptionsLayout {
        #region Variables
        internal static readonly OptionsLayout reason;
        #endregion
    }
    internal sealed class OptionsOptions {
        #region Variables
        /// <summary>
        /// A static field typed as its own class does not make instances nest: an OptionsOptions
        /// object holds no fields at all, and the one static reference exists once per application
        /// domain.
        /// </summary>
        protected internal static readonly OptionsOptions reason;
        #endregion
    }
    internal sealed class OptionsScope {
        #region Variables
        protected internal static readonly OptionsScope reason;
        #endregion
    }
    internal sealed class OptionsTable {
        #region Variables
        internal static readonly OptionsTable reason;
        #endregion
    }
    internal sealed class OutlineContext {
        #region Variables
        protected internal static readonly OutlineContext reason;
        #endregion
    }
    internal sealed class OutlineConverter {
        #region Variables
        protected internal static readonly OutlineConverter reason;
        #endregion
    }
    internal sealed class OutlineEditor {
        #region Variables
        internal static readonly OutlineEditor reason;
        #endregion
    }
    internal sealed class OutlineLayout {
        #region Variables
        internal static readonly OutlineLayout reason;
        #endregion
    }
    internal sealed class OutlineProvider {
        #region Variables
        internal static readonly OutlineProvider reason;
        #endregion
    }
    internal sealed class OutlineStack {
        #region Variables
        protected internal static readonly OutlineStack reason;
        #endregion
    }
    internal sealed class OutlineToken {
        #region Variables
        protected internal static readonly OutlineToken reason;
        #endregion
    }
    internal sealed class PackageAttribute {
        #region Variables
        protected internal static readonly PackageAttribute reason;
        /// <summary>
        /// The class has the two-slot layout and the Attribute suffix. It derives from object, so,
        /// like ConditionAttribute, it cannot decorate code.
        /// </summary>
        internal static readonly PackageAttribute previousGenerator;
        #endregion
    }
    internal sealed class PackageCollection {
        #region Variables
        protected internal static readonly PackageCollection reason;
        #endregion
    }
    internal sealed class PackageContext {
        #region Variables
        protected internal static readonly PackageContext reason;
        #endregion
    }
    internal sealed class PackageDesigner {
        #region Variables
        protected internal static readonly PackageDesigner reason;
        #endregion
    }
    internal sealed class PackageDictionary {
        #region Variables
        internal static readonly PackageDictionary reason;
        #endregion
    }
    internal sealed class PackageInfo {
        #region Variables
        internal static readonly PackageInfo reason;
        #endregion
    }
    /// <summary>
    /// The class has no indexer, Count or Add, so despite the List name a PackageList cannot be
    /// indexed or filled. Its only member is the static reason slot, which is null.
    /// </summary>
    internal sealed class PackageList {
        #region Variables
        protected internal static readonly PackageList reason;
        #endregion
    }
    internal sealed class PackageManager {
        #region Variables
        protected internal static readonly PackageManager reason;
        #endregion
    }
    internal sealed class PackageQueue {
        #region Variables
        protected internal static readonly PackageQueue reason;
        #endregion
    }
    internal sealed class PackageScope {
        #region Variables
        internal static readonly PackageScope reason;
        #endregion
    }
    internal sealed class PackageService {
        #region Variables
        internal static readonly PackageService reason;
        #endregion
    }
    internal sealed class PackageSet {
        #region Variables
        /// <summary>
        /// The field follows the common pattern: static readonly, never assigned and therefore
        /// null, so a null check on PackageSet.reason takes the null branch every time.
        /// </summary>
        internal static readonly PackageSet reason;
        #endregion
    }
}
