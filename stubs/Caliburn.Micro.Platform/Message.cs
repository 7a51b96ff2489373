// Stand-in for the Message.Attach attached property of Caliburn.Micro's WPF platform assembly (only
// Caliburn.Micro.Core is served here). Form: "[Event E] = [Action M(p, ...)]", several joined by ';'.
// A parameter is $source (the element), $eventArgs, or the name of a value of the parameter's enum.
// The method is called on the element's DataContext when the event is raised.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;

namespace Caliburn.Micro
{
    public static class Message
    {
        public static readonly DependencyProperty AttachProperty =
            DependencyProperty.RegisterAttached("Attach", typeof(string), typeof(Message),
                                                new PropertyMetadata(null, vOnAttachChanged));

        public static string GetAttach(DependencyObject element)
        {
            return (string)element.GetValue(AttachProperty);
        }

        public static void SetAttach(DependencyObject element, string strValue)
        {
            element.SetValue(AttachProperty, strValue);
        }

        private static readonly Regex m_rxMessage =
            new Regex(@"^\s*\[\s*Event\s+(\w+)\s*\]\s*=\s*\[\s*Action\s+(\w+)\s*(?:\((.*)\))?\s*\]\s*$");

        private static void vOnAttachChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            foreach (string strMessage in ((string)e.NewValue ?? "").Split(';').Where(s => s.Trim().Length > 0))
            {
                Match match = m_rxMessage.Match(strMessage);
                // Caliburn.Micro also accepts a bare method name, which it attaches to the
                // element's default event; this stub accepts only the bracketed Event and Action
                // form and throws FormatException otherwise.
                if (!match.Success)
                {
                    throw new FormatException("Message.Attach: " + strMessage);
                }
                EventInfo eventInfo = element.GetType().GetEvent(match.Groups[1].Value);
                string[] parameters = match.Groups[3].Value.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToArray();
                CMessageHandler handler = new CMessageHandler((FrameworkElement)element, match.Groups[2].Value, parameters);
                MethodInfo onEvent = typeof(CMessageHandler).GetMethod(nameof(CMessageHandler.vOnEvent));
                eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler, onEvent));
            }
        }

        /// <summary>
        /// Calls one action of the element's DataContext when its event is raised.
        /// </summary>
        private class CMessageHandler
        {
            private readonly FrameworkElement m_Element;
            private readonly string m_strMethod;
            private readonly string[] m_strParameters;

            public CMessageHandler(FrameworkElement element, string strMethod, string[] strParameters)
            {
                m_Element = element;
                m_strMethod = strMethod;
                m_strParameters = strParameters;
            }

            public void vOnEvent(object sender, EventArgs e)
            {
                object target = m_Element.DataContext;
                MethodInfo method = target.GetType().GetMethods()
                                          .First(m => m.Name == m_strMethod && m.GetParameters().Length == m_strParameters.Length);
                ParameterInfo[] parameterInfos = method.GetParameters();
                object[] arguments = new object[m_strParameters.Length];
                for (int i = 0; i < arguments.Length; i++)
                {
                    arguments[i] = objArgument(m_strParameters[i], parameterInfos[i].ParameterType, e);
                }
                method.Invoke(target, arguments);
            }

            private object objArgument(string strParameter, Type tParameter, EventArgs e)
            {
                if (strParameter == "$source")
                {
                    return m_Element;
                }
                if (strParameter == "$eventArgs")
                {
                    return e;
                }
                // Besides $source and $eventArgs, this stub takes only enum value names, whereas
                // Caliburn.Micro also converts literal numbers and strings and knows other special
                // values such as $dataContext.
                return Enum.Parse(tParameter, strParameter);
            }
        }
    }
}
