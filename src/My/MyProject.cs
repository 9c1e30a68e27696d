/*
 * Supplies the project-wide objects behind MyProject.Computer, Application, User, Forms and
 * WebServices. Each is created lazily on first access by a provider that stores one instance per
 * thread, so different threads never share an instance. MyForms hands out a default Form1,
 * recreating it once disposed, and refuses recursive creation of the same form type on one thread.
 * MyWebServices follows the same create-on-null pattern but holds no services.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;

namespace Protect_my_Folder.My
{
    internal static class MyProject
    {
        /// <summary>
        /// The static field is per closed generic type and per thread, so every provider for the
        /// same T on one thread returns the same object, and another thread gets its own.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            [ThreadStatic()]
            private static T m_ThreadStaticValue;

            [DebuggerHidden()]
            internal T GetInstance
            {
                get
                {
                    // First access on a thread builds the instance with T's parameterless
                    // constructor; later accesses reuse it.
                    if (object.ReferenceEquals(m_ThreadStaticValue, null))
                        m_ThreadStaticValue = Activator.CreateInstance<T>();
                    return m_ThreadStaticValue;
                }
            }
        }

        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>(); /// <summary>Returns the single global instance of the My.Computer class, which is used to access the My hierarchy.</summary>

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>(); /// <summary>Returns the single global instance of the My.Application class, which is used to access the My hierarchy.</summary>

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        private static readonly ThreadSafeObjectProvider<User> m_UserObjectProvider = new ThreadSafeObjectProvider<User>(); /// <summary>Returns the single global instance of the User class, which is used to access the My hierarchy.</summary>

        [HelpKeyword("My.User")]
        internal static User User
        {
            [DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }

        /// <summary>
        /// Unlike the other provider fields, this one is not readonly.
        /// </summary>
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>(); /// <summary>Returns the single global instance of the MyForms class, which is used to access the My hierarchy.</summary>

        [HelpKeyword("My.Forms")]
        internal static MyForms Forms
        {
            [DebuggerHidden()]
            get
            {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }

        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>(); /// <summary>Returns the single global instance of the MyWebServices class, which is used to access the My hierarchy.</summary>

        [HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyForms
        {
            public Form1 m_Form1;

            /// <summary>
            /// Per-thread set of form types under construction, used only to detect a form whose
            /// constructor asks for its own default instance.
            /// </summary>
            [ThreadStatic]
            private static Hashtable m_FormBeingCreated;

            public Form1 Form1
            {
                [DebuggerNonUserCode]
                get
                {
                    // A disposed or never-created form is replaced by a new one, so after the
                    // window closes and disposes itself the next read returns a fresh Form1.
                    m_Form1 = Create__Instance__(m_Form1);
                    return m_Form1;
                }
                [DebuggerNonUserCode]
                set
                {
                    // Assigning the current value is a no-op, which also makes null over null skip
                    // Dispose; any other non-null value throws, and null disposes and clears the
                    // stored form.
                    if (ReferenceEquals(value, m_Form1))
                        return;
                    if (value is object)
                        throw new ArgumentException("Property can only be set to Nothing");

                    Dispose__Instance__(ref m_Form1);
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Hides GetType so it reports MyForms.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : Form, new()
            {
                // Used inside the exception filter: it records the exception with ProjectData and
                // always returns true, so whether the catch runs depends only on InnerException
                // being non-null.
                bool SetProjectError(Exception exception)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }

                if (Instance is null || Instance.IsDisposed)
                {
                    if (m_FormBeingCreated != null)
                    {
                        // If Form1's constructor reads MyProject.Forms.Form1, the type is still in
                        // the table at this point and an InvalidOperationException is thrown
                        // instead of recursing.
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                            throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                    }
                    else
                    {
                        m_FormBeingCreated = new Hashtable();
                    }
                    // Marks the type as being built; the finally below removes it even when
                    // construction fails, so a later attempt is not mistaken for recursion.
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return Activator.CreateInstance<T>();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (SetProjectError(ex) && ex.InnerException != null)
                    {
                        // Rethrows with the constructor's own exception as the inner exception and
                        // its message in the text.
                        throw new InvalidOperationException(Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }

                return Instance;
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : Form
            {
                // Disposes the form and then clears the caller's reference through the ref
                // parameter, so the next read of the property builds a new one.
                instance.Dispose();
                instance = null;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyForms()
            {
            }
        }

        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            internal new Type GetType()
            {
                return typeof(MyWebServices);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                // A null instance is replaced by a new T; any existing instance is returned
                // unchanged.
                if (instance is null)
                    return new T();
                return instance;
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                // Only clears the reference; nothing is disposed.
                instance = default;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices()
            {
            }
        }
    }
}
