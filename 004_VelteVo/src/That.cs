/*
 * Static wrappers that give non-VB code access to what Visual Basic offers as My.Application,
 * My.User and My.Computer. Application and User each forward every member to one shared Visual
 * Basic object, created when the nested class is first used. Computer builds all its device and
 * service objects once in a static constructor and exposes them as readonly fields, so they are
 * shared for the whole process.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;
using Devices = Microsoft.VisualBasic.Devices;
using MyServices = Microsoft.VisualBasic.MyServices;

namespace VelteVo
{
    public static class That
    {
        // This module provides code for easy access to My.Application members
        // that are available to Class Library projects only
        public static class Application
        {
            /// <summary>
            /// Single instance for the process. Every member below forwards to it, so culture
            /// changes and log use all go through the same object.
            /// </summary>
            private static ApplicationBase m_ApplicationBase = new ApplicationBase();

            /// <summary>
            /// Changes the formatting culture of the calling thread; ChangeUICulture does the same
            /// for resource lookup.
            /// </summary>
            public static void ChangeCulture(string cultureName)
            {
                m_ApplicationBase.ChangeCulture(cultureName);
            }

            public static void ChangeUICulture(string cultureName)
            {
                m_ApplicationBase.ChangeUICulture(cultureName);
            }

            public static string GetEnvironmentVariable(string name)
            {
                return m_ApplicationBase.GetEnvironmentVariable(name);
            }

            public static AssemblyInfo Info
            {
                get
                {
                    return m_ApplicationBase.Info;
                }
            }

            public static Microsoft.VisualBasic.Logging.Log Log
            {
                get
                {
                    return m_ApplicationBase.Log;
                }
            }

            public static System.Globalization.CultureInfo UICulture
            {
                get
                {
                    return m_ApplicationBase.UICulture;
                }
            }
        }

        // This module provides code for easy access to My.User 
        // that are available to Class Library projects only
        public static class User
        {
            /// <summary>
            /// Shared user object. InitializeWithWindowsUser sets the thread principal to the
            /// current Windows account, after which Name, IsAuthenticated and IsInRole answer for
            /// that account.
            /// </summary>
            private static Microsoft.VisualBasic.ApplicationServices.User m_User = new Microsoft.VisualBasic.ApplicationServices.User();

            public static System.Security.Principal.IPrincipal CurrentPrincipal
            {
                get
                {
                    return m_User.CurrentPrincipal;
                }
            }

            public static void InitializeWithWindowsUser()
            {
                m_User.InitializeWithWindowsUser();
            }

            public static bool IsAuthenticated
            {
                get
                {
                    return m_User.IsAuthenticated;
                }
            }

            /// <summary>
            /// Two overloads: one tests a built-in Windows role, the other a role name as the
            /// principal knows it.
            /// </summary>
            public static bool IsInRole(BuiltInRole role)
            {
                return m_User.IsInRole(role);
            }

            public static bool IsInRole(string role)
            {
                return m_User.IsInRole(role);
            }

            public static string Name
            {
                get
                {
                    return m_User.Name;
                }
            }
        }


        // This module provides code for easy access to My.Computer
        //   members that are available to Class Libraries
        public static class Computer
        {
            /// <summary>
            /// Each readonly field is assigned exactly once in the static constructor below and
            /// cannot be replaced afterwards.
            /// </summary>
            public static readonly Devices.Audio Audio;

            /// <summary>
            /// Clipboard, FileSystem and Registry are obtained from the VB Computer and ServerComputer
            /// objects in the static constructor.
            /// </summary>
            public static readonly MyServices.ClipboardProxy Clipboard;

            public static readonly Devices.Clock Clock;

            public static readonly MyServices.FileSystemProxy FileSystem;

            // Special case. Shadows handler declared in My.MyComputer.
            static Devices.NetworkAvailableEventHandler EventNetworkAvailableEventHandler;

            /// <summary>
            /// Add and remove combine into or take out of the backing delegate by hand. The no-op
            /// handler from the static constructor cannot be reached from outside, so it stays in
            /// the list and the delegate is never null.
            /// </summary>
            public static event Devices.NetworkAvailableEventHandler NetworkAvailableEventHandler
            {
                add
                {
                    EventNetworkAvailableEventHandler = (Devices.NetworkAvailableEventHandler)System.Delegate.Combine(EventNetworkAvailableEventHandler, value);
                }
                remove
                {
                    EventNetworkAvailableEventHandler = (Devices.NetworkAvailableEventHandler)System.Delegate.Remove(EventNetworkAvailableEventHandler, value);
                }
            }

            public static readonly Devices.ComputerInfo Info;

            public static readonly Devices.Keyboard Keyboard;

            public static readonly Devices.Mouse Mouse;

            public static readonly string Name;

            public static readonly Devices.Network Network;

            public static readonly Devices.Ports Ports;

            public static readonly MyServices.RegistryProxy Registry;

            public static readonly System.Windows.Forms.Screen Screen;

            /// <summary>
            /// Runs once before first use of any Computer member. Name, FileSystem and Registry
            /// come from one ServerComputer, while Clipboard needs a full Devices.Computer created
            /// only for that. If any constructor throws, the type cannot be used and each later
            /// access fails with a TypeInitializationException.
            /// </summary>
            static Computer()
            {
                EventNetworkAvailableEventHandler = delegate (object sender, Devices.NetworkAvailableEventArgs e)
                {
                };
                Audio = new Devices.Audio();
                Clock = new Devices.Clock();
                Info = new Devices.ComputerInfo();
                Keyboard = new Devices.Keyboard();
                Mouse = new Devices.Mouse();
                Devices.ServerComputer ServerComputerObject = new Devices.ServerComputer();
                Name = ServerComputerObject.Name;
                FileSystem = ServerComputerObject.FileSystem;
                Registry = ServerComputerObject.Registry;
                Clipboard = new Devices.Computer().Clipboard;
                Network = new Devices.Network();
                Ports = new Devices.Ports();
                // The primary screen is read once here, not on every access.
                Screen = System.Windows.Forms.Screen.PrimaryScreen;
            }

        }

    }
}
