/*
 * Collects the machine's unicast addresses and decides whether a hostname refers to the local
 * machine. It also declares response-state and hosting enums and many small internal sealed
 * classes. A caller builds the address list once with GetLocalIPv4 and passes it to
 * DestinationIsLocalhost. That method tries fixed string matches first, then a DNS lookup of the
 * local host, and uses the list as its final check. IsIPV6 works on its own and only parses text.
 * The small classes share no state: each holds one static field or one static helper that casts,
 * allocates an array, measures a length, compares or concatenates.
 */
using CytaTro.UpdateHandling;
using CytaTro;
using RoyalDocumentLibrary;
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Xml;

namespace CytaTro.Server.DraroTec.Helper
{
    /// <summary>
    /// A Helper to support some Hostname resolution processes 
    /// </summary>
    public abstract class NetworkHelper
    {
        /// <summary>
        /// Finds the LocalHost Adapter and Adds all available IPv4 Interfaces to a List
        /// </summary>
        /// <returns>A List which contains all local IPv4 Adapters</returns>
        /// <param name="_type">The networkInterface Type.</param>
        public static List<string> GetLocalIPv4(NetworkInterfaceType _type)
        {
            // The result starts empty and is returned as is when no interface matches, so callers
            // always get a list and never null.
            List<string> ipAddrList = new List<string>();

            // Adapters are read once per call, so an adapter that comes up later is only seen on
            // the next call.
            NetworkInterface[] netInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            for (int i = 0; i < netInterfaces.Length; i++)
            {
                NetworkInterface netInterface = netInterfaces[i];

                // Only an exact type match passes. For example, passing Ethernet skips
                // Wireless80211 adapters, so a caller that wants several kinds must call once per
                // type and merge the lists.
                if (netInterface.NetworkInterfaceType == _type)
                {
                    // Adapters that are down, testing or in any state other than Up add nothing,
                    // even if they still carry configured addresses.
                    if (netInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        // The enumerator is walked by hand inside try/finally, so it is disposed
                        // even if reading an address throws part way through.
                        IEnumerator<UnicastIPAddressInformation> unicastAddrEnum = netInterface.GetIPProperties().UnicastAddresses.GetEnumerator();

                        try
                        {
                            while (unicastAddrEnum.MoveNext())
                            {
                                UnicastIPAddressInformation unicastAddr = unicastAddrEnum.Current;

                                // Only the address family is tested, so loopback, link-local and
                                // every other unicast address of the InterNetwork or
                                // InterNetworkV6 family is kept. Both families are added despite
                                // the method's name, and all other families are dropped.
                                if (unicastAddr.Address.AddressFamily == AddressFamily.InterNetwork ||
                                    unicastAddr.Address.AddressFamily == AddressFamily.InterNetworkV6)
                                {
                                    ipAddrList.Add(unicastAddr.Address.ToString());
                                }
                            }
                        }
                        finally
                        {
                            // Dispose runs whether the loop finished normally or threw.
                            if (unicastAddrEnum != null)
                            {
                                unicastAddrEnum.Dispose();
                            }
                        }
                    }
                }
            }

            // Order follows adapter order first, then address order within each adapter.
            return ipAddrList;
        }

        /// <summary>
        /// Checks if the destination, do that we wanna to connect has the Hostname Localhost. If it is, then it is really localhost.
        /// </summary>
        /// <returns><c>true</c>, if is localhost-Hostname was dettected, <c>false</c> otherwise.</returns>
        /// <param name="localHostRepresentations">A list of Localhost Network IPv4 Devices.</param>
        /// <param name="hostname">Hostname to check.</param>
        public static bool DestinationIsLocalhost(List<string> localHostRepresentations, string hostname)
        {
            //prüfe zuerst die offensichtlichen Fälle
            if (hostname.Equals(Desktop.StringStore.GetString(821)) ||
                hostname.Equals(Desktop.StringStore.GetString(802)) ||
                hostname.Equals(Desktop.StringStore.GetString(231)) ||
                hostname.Equals(Desktop.StringStore.GetString(20214)))
            {
                // The four candidates come from Desktop.StringStore by numeric key. Matching is
                // exact and case-sensitive, so a differently cased spelling falls through to the
                // later checks. A null hostname throws here, before the try block, because Equals
                // is called on it.
                return true;
            }

            //try resolve the hostname to IP
            try
            {
                // An empty name makes Dns return the addresses of the local host itself. So this
                // step lists the machine's own addresses rather than resolving the given hostname.
                IPAddress[] hostIPs = Dns.GetHostAddresses(string.Empty); //lol..um den namen zu setzen

                for (int i = 0; i < hostIPs.Length; i++)
                {
                    IPAddress hostIP = hostIPs[i];

                    // Only IPv4 results are compared here. An IPv6 hostname can still match
                    // through the list check further down.
                    if (hostIP.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (hostname.Equals(hostIP.ToString()))
                        {
                            // The first matching address ends the search, and the remaining
                            // addresses are not examined.
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            //check for our detected list of local bound interfaces, also when resolving failed...
            if (localHostRepresentations.Contains(hostname))
            {
                // Reached when the hostname equals one of the supplied addresses. This check also
                // runs after a failed DNS step, because the catch above swallows every exception.
                // A null list throws at the Contains call.
                return true;
            }

            //else
            return false;
        }
        /// <summary>
        /// Check if the given hostadress is an IPv6 adress
        /// </summary>
        /// <returns><c>true</c>, if v6 was ised, <c>false</c> otherwise.</returns>
        /// <param name="host">Host.</param>
        public static bool IsIPV6(string host)
        {
            // Only literal addresses are examined and no name is ever resolved. So "localhost", or
            // any DNS name that maps to an IPv6 address, yields false.
            IPAddress ip;

            if (IPAddress.TryParse(host, out ip))
            {
                AddressFamily fam = ip.AddressFamily;

                // Every family other than InterNetworkV6 gives false.
                if (fam == AddressFamily.InterNetworkV6)
                    return true;
                else return false;
            }
            else return false;
        }
    }
}
namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// Apart from -1 and 0, each named value is a distinct single bit (1, 2, 4, 8, 16, 32), so no
    /// two errors share a bit. Values such as 3 have no name of their own.
    /// </summary>
    public enum ResponseStates
    {
        /// <summary>
        /// This is the only negative value, so a less-than-zero test singles it out from every
        /// other state.
        /// </summary>
        State_Uninitialized = -1,
        /// <summary>
        /// Zero is also the default of any unassigned ResponseStates field or array element. Such a
        /// value reads as State_Success unless code sets State_Uninitialized explicitly.
        /// </summary>
        State_Success = 0,
        State_ConnectionError = 1,
        State_ModuleError = 2,
        State_UnknownError = 4,
        State_ModuleMissingError = 8,
        State_LicensingError = 16,
        /// <summary>
        /// 32 is the highest named value, so any named state fits well within the int range.
        /// </summary>
        State_MFAError = 32,
    }

    /// <summary>
    /// Members are numbered implicitly from 0, so SelfHosted is 0 and is what an unassigned field
    /// of this type holds.
    /// </summary>
    public enum BradeVanServiceHostingMode
    {
        SelfHosted,
        /// <summary>
        /// Local is 1, the next implicit number after SelfHosted.
        /// </summary>
        Local
    }

    /// <summary>
    /// Http is 0 and Https is 1, so an unassigned field of this type reads as Http.
    /// </summary>
    public enum BradeVanServiceHostingProtocol
    {
        Http,
        Https
    }
}
namespace CytaTro.Server.DraroTec.Desktop
{
    /// <summary>
    /// The static readonly reason field has no initializer and the class declares no static
    /// constructor, so it holds null for the whole run. Many classes below follow this same shape.
    /// </summary>
    internal sealed class ActionFactory { internal static readonly ActionFactory reason; }
    internal sealed class ActionHelper { internal static readonly ActionHelper reason; }
    internal sealed class ActionLayout { protected internal static readonly ActionLayout reason; }
    internal sealed class ActionList { internal static readonly ActionList reason; }
    internal sealed class ActionLoader { internal static readonly ActionLoader reason; }
    internal sealed class ActionResolver { protected internal static readonly ActionResolver reason; }
    internal sealed class ActionStack { protected internal static readonly ActionStack reason; }
    internal sealed class ActionStream { protected internal static readonly ActionStream reason; }
    internal sealed class ActionToken { protected internal static readonly ActionToken reason; }
    internal sealed class ActionType { internal static readonly ActionType reason; }
    internal sealed class Activator { internal static readonly Activator reason; }
    /// <summary>
    /// Returns a new array of the given length with every slot null. A negative length throws
    /// OverflowException.
    /// </summary>
    internal sealed class ActionService { internal static object[] NewArray(int length) { return new object[length]; } }

    internal sealed class ActivatorConverter { internal static readonly ActivatorConverter reason; }
    internal sealed class ActivatorFactory { protected internal static readonly ActivatorFactory reason; }
    /// <summary>
    /// This class declares two static readonly fields, reason and previousGenerator, and neither is
    /// assigned, so both stay null.
    /// </summary>
    internal sealed class ActivatorManager { protected internal static readonly ActivatorManager reason; internal static readonly ActivatorManager previousGenerator; }
    internal sealed class ActivatorProvider { internal static readonly ActivatorProvider reason; }
    /// <summary>
    /// Unlike the readonly fields around it, this byte array field is writable by any code in the
    /// assembly. It starts as null.
    /// </summary>
    internal sealed class ActivatorResolver { internal static byte[] reason; }
    internal sealed class ActivatorScope { protected internal static readonly ActivatorScope reason; }
    /// <summary>
    /// Returns null both for a null argument and for an object that is not a SerializableType, so
    /// callers cannot tell those two cases apart.
    /// </summary>
    internal sealed class ActivatorOptions { internal static SerializableType TryCast(object value) { return value as SerializableType; } }
    internal sealed class ActivatorSerializer { protected internal static readonly ActivatorSerializer reason; }
    internal sealed class ActivatorSet { protected internal static readonly ActivatorSet reason; }
    /// <summary>
    /// Allocates an Assembly array whose slots all start null.
    /// </summary>
    internal sealed class ActivitySerializer { internal static Assembly[] NewArray(int length) { return new Assembly[length]; } }
    internal sealed class ActivityDesigner { protected internal static readonly ActivityDesigner reason; }
    internal sealed class ActivityFactory { internal static readonly ActivityFactory reason; }
    internal sealed class ActivityHelper { internal static readonly ActivityHelper reason; }
    internal sealed class ActivityList { protected internal static readonly ActivityList reason; }
    internal sealed class ActivityScope { protected internal static readonly ActivityScope reason; }
    /// <summary>
    /// A delegate cast that throws InvalidCastException for any other delegate type, even one with
    /// the same signature. A null argument passes through as null.
    /// </summary>
    internal sealed class ActivitySet { internal static EventHandler<UpdateEventArgs> Cast(object value) { return (EventHandler<UpdateEventArgs>)value; } }
    /// <summary>
    /// A writable static Exception slot that starts null and can be replaced from anywhere in the
    /// assembly.
    /// </summary>
    internal sealed class ActivitySettings { internal static System.Exception reason; }
    internal sealed class Addin { protected internal static readonly Addin reason; }
    internal sealed class AddinContext { internal static readonly AddinContext reason; }
    internal sealed class AddinDesigner { protected internal static readonly AddinDesigner reason; }
    internal sealed class AddinInfo { protected internal static readonly AddinInfo reason; }
    internal sealed class AddinInvoker { internal static readonly AddinInvoker reason; }
    internal sealed class AddinManager { protected internal static readonly AddinManager reason; }
    internal sealed class AddinService { internal static readonly AddinService reason; }
    internal sealed class AddinSite { internal static readonly AddinSite reason; }
    /// <summary>
    /// Soft cast: returns null when the object is not an HttpWebResponse. TreeNodeSet.Cast is the
    /// throwing counterpart for the same type.
    /// </summary>
    internal sealed class AddinEventArgs { internal static HttpWebResponse TryCast(object value) { return value as HttpWebResponse; } }
    internal sealed class AspectAttribute { internal static readonly AspectAttribute reason; }
    internal sealed class AspectContext { protected internal static readonly AspectContext reason; }
    internal sealed class AspectInvoker { internal static readonly AspectInvoker reason; }
    internal sealed class AspectLoader { protected internal static readonly AspectLoader reason; }
    internal sealed class AspectOptions { internal static readonly AspectOptions reason; }
    internal sealed class AspectProvider { protected internal static readonly AspectProvider reason; }
    internal sealed class AspectQueue { internal static readonly AspectQueue reason; }
    internal sealed class AspectResolver { protected internal static readonly AspectResolver reason; }
    internal sealed class AspectSerializer { internal static readonly AspectSerializer reason; }
    internal sealed class AspectSet { protected internal static readonly AspectSet reason; }
    internal sealed class AspectStream { protected internal static readonly AspectStream reason; }
    internal sealed class AspectTable { internal static readonly AspectTable reason; }
    internal sealed class AspectToken { internal static readonly AspectToken reason; }
    internal sealed class AspectTree { internal static readonly AspectTree reason; }
    internal sealed class AspectType { protected internal static readonly AspectType reason; }
    /// <summary>
    /// Returns the runtime handle of object, and the same handle on every call.
    /// Type.GetTypeFromHandle turns it back into a Type.
    /// </summary>
    internal sealed class AspectEditor { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(object).TypeHandle; } }
    /// <summary>
    /// Converts the non-negative int Length to nuint, so a three-element array gives 3. A null
    /// array throws NullReferenceException.
    /// </summary>
    internal sealed class AspectEventArgs { internal static nuint GetLength(PropertyInfo[] array) { return (nuint)array.Length; } }
    /// <summary>
    /// Both parameters are pointer-sized integers and != compares their numeric values, so
    /// IntPtr.Zero against 0 gives false.
    /// </summary>
    internal sealed class AspectHelper { internal static bool AreNotEqual(IntPtr left, nint right) { return left != right; } }
    internal sealed class AssemblyCollection { protected internal static readonly AssemblyCollection reason; }
    internal sealed class AssemblyConverter { internal static readonly AssemblyConverter reason; protected internal static readonly AssemblyConverter previousGenerator; }
    internal sealed class AssemblyEditor { protected internal static readonly AssemblyEditor reason; }
    internal sealed class AssemblyFactory { internal static readonly AssemblyFactory reason; }
    internal sealed class AssemblyService { protected internal static readonly AssemblyService reason; }
    internal sealed class AssemblySet { internal static readonly AssemblySet reason; }
    internal sealed class AssemblySettings { internal static readonly AssemblySettings reason; }
    internal sealed class AssemblySite { protected internal static readonly AssemblySite reason; }
    internal sealed class AssemblyStack { protected internal static readonly AssemblyStack reason; }
    /// <summary>
    /// A writable object array field that starts null.
    /// </summary>
    internal sealed class AssemblyStream { internal static object[] reason; }
    internal sealed class AssemblyToken { internal static readonly AssemblyToken reason; }
    internal sealed class AssemblyTree { protected internal static readonly AssemblyTree reason; }
    /// <summary>
    /// The new byte array is zero-filled, so a length of 4 gives four zero bytes.
    /// </summary>
    internal sealed class AssemblyInfo { internal static byte[] NewArray(int length) { return new byte[length]; } }
    internal sealed class AssistantConverter { protected internal static readonly AssistantConverter reason; }
    internal sealed class AssistantInvoker { protected internal static readonly AssistantInvoker reason; }
    internal sealed class AssistantLayout { protected internal static readonly AssistantLayout reason; }
    internal sealed class AssistantLoader { internal static readonly AssistantLoader reason; }
    internal sealed class AssistantOptions { internal static readonly AssistantOptions reason; }
    internal sealed class AssistantProvider { internal static readonly AssistantProvider reason; }
    internal sealed class AssistantSet { protected internal static readonly AssistantSet reason; }
    internal sealed class AssistantSettings { internal static readonly AssistantSettings reason; }
    internal sealed class AssistantStack { internal static readonly AssistantStack reason; }
    internal sealed class AssistantToken { protected internal static readonly AssistantToken reason; }
    internal sealed class AssistantTree { protected internal static readonly AssistantTree reason; }
    internal sealed class AssistantType { protected internal static readonly AssistantType reason; internal static readonly AssistantType previousGenerator; }
    /// <summary>
    /// Hard cast that throws InvalidCastException when the object is not a BradeVanService.
    /// ProcessSettings.TryCast is the null-returning form of the same check.
    /// </summary>
    internal sealed class AssistantEditor { internal static BradeVanService Cast(object value) { return (BradeVanService)value; } }
    internal sealed class BitmapConverter { internal static readonly BitmapConverter reason; }
    internal sealed class BitmapFactory { internal static readonly BitmapFactory reason; }
    internal sealed class BitmapLayout { protected internal static readonly BitmapLayout reason; }
    internal sealed class BitmapList { internal static readonly BitmapList reason; }
    internal sealed class BitmapManager { internal static readonly BitmapManager reason; }
    internal sealed class BitmapQueue { internal static readonly BitmapQueue reason; }
    internal sealed class BitmapStack { internal static readonly BitmapStack reason; }
    internal sealed class BitmapStream { protected internal static readonly BitmapStream reason; }
    internal sealed class BitmapTable { internal static readonly BitmapTable reason; }
    internal sealed class BookmarkDictionary { internal static readonly BookmarkDictionary reason; protected internal static readonly BookmarkDictionary previousGenerator; }
    internal sealed class BookmarkList { internal static readonly BookmarkList reason; }
    internal sealed class BookmarkManager { internal static readonly BookmarkManager reason; }
    internal sealed class BookmarkScope { internal static readonly BookmarkScope reason; }
    internal sealed class BookmarkSettings { internal static readonly BookmarkSettings reason; }
    internal sealed class BookmarkSite { protected internal static readonly BookmarkSite reason; internal static readonly BookmarkSite previousGenerator; }
    internal sealed class BookmarkStream { protected internal static readonly BookmarkStream reason; }
    internal sealed class BookmarkToken { internal static readonly BookmarkToken reason; }
    internal sealed class BookmarkTree { internal static readonly BookmarkTree reason; }
    internal sealed class BuilderDesigner { internal static readonly BuilderDesigner reason; }
    internal sealed class BuilderEditor { internal static readonly BuilderEditor reason; }
    internal sealed class BuilderEventArgs { internal static readonly BuilderEventArgs reason; }
    internal sealed class BuilderHelper { protected internal static readonly BuilderHelper reason; }
    internal sealed class BuilderInfo { protected internal static readonly BuilderInfo reason; }
    internal sealed class BuilderScope { internal static readonly BuilderScope reason; }
    internal sealed class BuilderSettings { internal static readonly BuilderSettings reason; }
    internal sealed class BuilderSite { protected internal static readonly BuilderSite reason; }
    internal sealed class BuilderStream { internal static readonly BuilderStream reason; }
    internal sealed class BuilderToken { internal static readonly BuilderToken reason; }
    internal sealed class BuilderType { internal static readonly BuilderType reason; }
    /// <summary>
    /// Same length-to-nuint conversion as the other GetLength helpers, here for object arrays.
    /// </summary>
    internal sealed class ClientSettings { internal static nuint GetLength(object[] array) { return (nuint)array.Length; } }
    internal sealed class ClientDesigner { internal static readonly ClientDesigner reason; }
    internal sealed class ClientInvoker { internal static readonly ClientInvoker reason; }
    internal sealed class ClientQueue { internal static readonly ClientQueue reason; }
    internal sealed class ClientSerializer { protected internal static readonly ClientSerializer reason; }
    internal sealed class ClientTable { internal static readonly ClientTable reason; }
    internal sealed class ClientTree { internal static readonly ClientTree reason; }
    internal sealed class CommandCollection { internal static readonly CommandCollection reason; }
    internal sealed class CommandConverter { internal static readonly CommandConverter reason; }
    internal sealed class CommandDesigner { protected internal static readonly CommandDesigner reason; }
    internal sealed class CommandDictionary { internal static readonly CommandDictionary reason; }
    internal sealed class CommandEventArgs { internal static readonly CommandEventArgs reason; }
    internal sealed class CommandInfo { protected internal static readonly CommandInfo reason; }
    internal sealed class CommandLayout { internal static readonly CommandLayout reason; }
    internal sealed class CommandLoader { internal static readonly CommandLoader reason; }
    internal sealed class CommandOptions { protected internal static readonly CommandOptions reason; }
    internal sealed class CommandService { internal static readonly CommandService reason; }
    internal sealed class CommandSet { internal static readonly CommandSet reason; }
    internal sealed class CommandSite { internal static readonly CommandSite reason; }
    internal sealed class CommandStack { internal static readonly CommandStack reason; }
    internal sealed class CommandTable { internal static readonly CommandTable reason; }
    internal sealed class CommandTree { protected internal static readonly CommandTree reason; }
    internal sealed class CommandType { protected internal static readonly CommandType reason; }
    internal sealed class Component { internal static readonly Component reason; }
    internal sealed class ComponentDesigner { internal static readonly ComponentDesigner reason; }
    internal sealed class ComponentEventArgs { protected internal static readonly ComponentEventArgs reason; }
    internal sealed class ComponentLayout { internal static readonly ComponentLayout reason; }
    internal sealed class ComponentOptions { protected internal static readonly ComponentOptions reason; }
    /// <summary>
    /// Returns the handle of the string array type, not of string itself; ViewDesigner returns the
    /// one for string.
    /// </summary>
    internal sealed class ComponentHelper { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(string[]).TypeHandle; } }
    /// <summary>
    /// Throws InvalidCastException for anything other than an HttpWebRequest or a type derived from
    /// it.
    /// </summary>
    internal sealed class ConditionConverter { internal static HttpWebRequest Cast(object value) { return (HttpWebRequest)value; } }
    internal sealed class ConnectionSettings { internal static MemoryStream Cast(object value) { return (MemoryStream)value; } }
    /// <summary>
    /// Returns null for non-strings, so passing a boxed 5 gives null rather than "5".
    /// </summary>
    internal sealed class ContextProvider { internal static string TryCast(object value) { return value as string; } }
    internal sealed class ControlConverter { internal static nuint GetLength(FieldInfo[] array) { return (nuint)array.Length; } }
    /// <summary>
    /// Thanks to array covariance, an XmlElement array also passes this test because XmlElement
    /// derives from XmlNode. DomainConverter.Cast is the throwing form.
    /// </summary>
    internal sealed class DatabaseAttribute { internal static XmlNode[] TryCast(object value) { return value as XmlNode[]; } }
    internal sealed class DeploymentConverter { internal static nuint GetLength(Assembly[] array) { return (nuint)array.Length; } }
    internal sealed class DeploymentEventArgs { internal static IDisposable TryCast(object value) { return value as IDisposable; } }
    internal sealed class DeploymentSettings { internal static nuint GetLength(byte[] array) { return (nuint)array.Length; } }
    /// <summary>
    /// A null part is treated as empty, so ("a", null, "c") yields "ac".
    /// </summary>
    internal sealed class DeploymentType { internal static string Concat(string first, string second, string third) { return first + second + third; } }
    internal sealed class DeviceDictionary { internal static DatabaseSet Cast(object value) { return (DatabaseSet)value; } }
    internal sealed class DeviceSettings { internal static Exception TryCast(object value) { return value as Exception; } }
    internal sealed class DialogTree { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(SerializableException).TypeHandle; } }
    /// <summary>
    /// Gives the count of a NetworkInterface array as nuint, the same kind of array GetLocalIPv4
    /// walks.
    /// </summary>
    internal sealed class DockingPaneInfo { internal static nuint GetLength(NetworkInterface[] array) { return (nuint)array.Length; } }
    internal sealed class DockingPaneType { internal static char[] NewArray(int length) { return new char[length]; } }
    /// <summary>
    /// Throws InvalidCastException when the object is not an array of XmlNode or of a type derived
    /// from it.
    /// </summary>
    internal sealed class DomainConverter { internal static XmlNode[] Cast(object value) { return (XmlNode[])value; } }
    /// <summary>
    /// Throws when the object is not an Exception. DeviceSettings.TryCast returns null in that case
    /// instead.
    /// </summary>
    internal sealed class DriveService { internal static Exception Cast(object value) { return (Exception)value; } }
    internal sealed class EditorManager { internal static nuint GetLength(IPAddress[] array) { return (nuint)array.Length; } }
    internal sealed class EmulatorCollection { internal static nuint GetLength(ParameterInfo[] array) { return (nuint)array.Length; } }
    internal sealed class FormSet { internal static MemoryStack Cast(object value) { return (MemoryStack)value; } }
    internal sealed class Function { internal static nuint GetLength(char[] array) { return (nuint)array.Length; } }
    /// <summary>
    /// String == compares contents ordinally and case-sensitively. Two nulls count as equal, but
    /// null against "" does not.
    /// </summary>
    internal sealed class GroupAttribute { internal static bool AreEqual(string left, string right) { return left == right; } }
    internal sealed class IconDesigner { internal static nuint GetLength(XmlNode[] array) { return (nuint)array.Length; } }
    /// <summary>
    /// Generic types are invariant here, so a List of object holding StackFrame items still gives
    /// null.
    /// </summary>
    internal sealed class IconStack { internal static List<StackFrame> TryCast(object value) { return value as List<StackFrame>; } }
    internal sealed class ImageConverter { internal static string[] NewArray(int length) { return new string[length]; } }
    internal sealed class ImageEditor { internal static nuint GetLength(Process[] array) { return (nuint)array.Length; } }
    internal sealed class LineContext { internal static MethodInfo TryCast(object value) { return value as MethodInfo; } }
    /// <summary>
    /// The equality counterpart of AspectHelper.AreNotEqual, comparing the two pointer-sized values
    /// numerically.
    /// </summary>
    internal sealed class MenuContext { internal static bool AreEqual(IntPtr left, nint right) { return left == right; } }
    internal sealed class MenuItemConverter { internal static VectorStack Cast(object value) { return (VectorStack)value; } }
    internal sealed class NetworkInvoker { internal static FileAttribute Cast(object value) { return (FileAttribute)value; } }
    /// <summary>
    /// Joins two strings, treating null as empty, so (null, null) yields "".
    /// </summary>
    internal sealed class NetworkOptions { internal static string Concat(string first, string second) { return first + second; } }
    internal sealed class NodeSet { internal static IFormatProvider Cast(object value) { return (IFormatProvider)value; } }
    internal sealed class NodeTree { internal static System.Reflection.MethodInfo Cast(object value) { return (System.Reflection.MethodInfo)value; } }
    /// <summary>
    /// Generic arguments must match exactly: a Dictionary with string keys and object values gives
    /// null even if every value is an IconInvoker.
    /// </summary>
    internal sealed class OptionsSerializer { internal static Dictionary<string, IconInvoker> TryCast(object value) { return value as Dictionary<string, IconInvoker>; } }
    internal sealed class OutlineInfo { internal static System.Data.DataRow Cast(object value) { return (System.Data.DataRow)value; } }
    /// <summary>
    /// Succeeds only for the exact delegate type EventHandler of DocStoreEventArgs; a null argument
    /// passes through as null.
    /// </summary>
    internal sealed class PackageStack { internal static System.EventHandler<DocStoreEventArgs> Cast(object value) { return (System.EventHandler<DocStoreEventArgs>)value; } }
    internal sealed class PageTable { internal static Dictionary<StackFrame, object[]> TryCast(object value) { return value as Dictionary<StackFrame, object[]>; } }
    /// <summary>
    /// Any array and any List of T implement the non-generic IList, so both pass this test.
    /// </summary>
    internal sealed class PaneSettings { internal static System.Collections.IList TryCast(object value) { return value as System.Collections.IList; } }
    internal sealed class PartitionQueue { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(int).TypeHandle; } }
    internal sealed class PathService { internal static WebException TryCast(object value) { return value as WebException; } }
    /// <summary>
    /// Returns the handle of long, and the same handle on every call.
    /// </summary>
    internal sealed class PcitureManager { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(long).TypeHandle; } }
    internal sealed class PluginAttribute { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(RoyalVersionInfo).TypeHandle; } }
    internal sealed class PluginList { internal static SecurityException TryCast(object value) { return value as SecurityException; } }
    /// <summary>
    /// Soft counterpart of AssistantEditor.Cast for BradeVanService.
    /// </summary>
    internal sealed class ProcessSettings { internal static BradeVanService TryCast(object value) { return value as BradeVanService; } }
    internal sealed class QueueStream { internal static nuint GetLength(string[] array) { return (nuint)array.Length; } }
    internal sealed class ReferenceInvoker { internal static DockingPaneTable Cast(object value) { return (DockingPaneTable)value; } }
    internal sealed class RegistryResolver { internal static System.EventHandler<DraroTecEventArgs> Cast(object value) { return (System.EventHandler<DraroTecEventArgs>)value; } }
    /// <summary>
    /// Only a Dictionary whose keys and values are both string passes; other dictionary shapes give
    /// null.
    /// </summary>
    internal sealed class ResourceDictionary { internal static System.Collections.Generic.Dictionary<string, string> TryCast(object value) { return value as System.Collections.Generic.Dictionary<string, string>; } }
    internal sealed class SelectionContext { internal static RoyalManagementEndpoint TryCast(object value) { return value as RoyalManagementEndpoint; } }
    internal sealed class ServerScope { internal static ManagementConnectionHelper TryCast(object value) { return value as ManagementConnectionHelper; } }
    /// <summary>
    /// Negation of GroupAttribute.AreEqual, with the same ordinal, case-sensitive comparison.
    /// </summary>
    internal sealed class StreamHelper { internal static bool AreNotEqual(string left, string right) { return left != right; } }
    internal sealed class StreamTree { internal static Type[] NewArray(int length) { return new Type[length]; } }
    /// <summary>
    /// Counts a Type array as nuint. StreamTree.NewArray allocates arrays of the same element type.
    /// </summary>
    internal sealed class SymbolDesigner { internal static nuint GetLength(Type[] array) { return (nuint)array.Length; } }
    internal sealed class TemplateList { internal static ConstructorInfo Cast(object value) { return (ConstructorInfo)value; } }
    /// <summary>
    /// Returns the exception as ThreadAbortException, or null for any other exception type.
    /// </summary>
    internal sealed class TemplateProvider { internal static ThreadAbortException TryCast(object value) { return value as ThreadAbortException; } }
    internal sealed class TextFileSet { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(MulticastDelegate).TypeHandle; } }
    /// <summary>
    /// Returns the handle of the ActivityConverter class declared at the end of this namespace,
    /// whose reason field stays null.
    /// </summary>
    internal sealed class Toolbar { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ActivityConverter).TypeHandle; } }
    internal sealed class TreeNodeScope { internal static RoyalVersionInfo TryCast(object value) { return value as RoyalVersionInfo; } }
    /// <summary>
    /// Hard cast to HttpWebResponse; AddinEventArgs.TryCast is the soft form.
    /// </summary>
    internal sealed class TreeNodeSet { internal static HttpWebResponse Cast(object value) { return (HttpWebResponse)value; } }
    internal sealed class ViewDesigner { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(string).TypeHandle; } }
    /// <summary>
    /// Same shape as the first class: an unassigned static readonly field that remains null.
    /// </summary>
    internal sealed class ComponentFactory { internal static readonly ComponentFactory reason; }
    internal sealed class IconInvoker { internal static readonly IconInvoker reason; }
    internal sealed class LineList { internal static readonly LineList reason; }
    internal sealed class NodeQueue { internal static readonly NodeQueue reason; }
    internal sealed class PaneHelper { internal static readonly PaneHelper reason; }
    internal sealed class SerializableType { internal static readonly SerializableType reason; }
    internal sealed class SolutionType { internal static readonly SolutionType reason; }
    /// <summary>
    /// Its only field, reason, is never assigned and stays null. Toolbar.GetTypeHandle refers to
    /// this class by type only.
    /// </summary>
    internal sealed class ActivityConverter { internal static readonly ActivityConverter reason; }
}
