/*
 * Turns stack frames into serializable snapshots that Unity can store and show. StackFrame copies
 * the method name, a rendered parameter list, the file, line and column out of a
 * System.Diagnostics.StackFrame, or takes them directly as strings and numbers. StackTrace holds
 * an ordered list of these frames, built either from a system trace or from existing frames. Both
 * ToString methods produce text in the "at Method(params) in file:line" style, with the trace
 * putting each frame on its own indented line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Lanmefen.Logging
{
	//	Simile to System.Diagnostics.StackFrame, but with some differences - our own object because it's not serializable, and I needed a managed class for the inspector.
	[Serializable]
	public class StackFrame
	{
		public StackFrame(System.Diagnostics.StackFrame systemStackFrame)
		{
			MethodBase method = systemStackFrame.GetMethod();

			// GetMethod can return null; the frame then gets a placeholder name and no parameter
			// string, so ToString prints only the name.
			if (method != null)
			{
				m_strMethodName = string.Format("{0}.{1}", method.DeclaringType.FullName, method.Name);
				
				m_strMethodParameters = GenerateMethodParametersString(method);
			}
			else
			{
				m_strMethodName = "<unknown method>";
				m_strMethodParameters = null;
			}

			// Without debug symbols these come back as null and zero, and ToString then leaves out
			// the file or the line.
			m_strFileName = systemStackFrame.GetFileName();
			m_uFileLineNumber = systemStackFrame.GetFileLineNumber();
			m_uFileColumnNumber = systemStackFrame.GetFileColumnNumber();
		}

		/// <summary>
		/// Builds a frame from values already in hand, with no reflection.
		/// </summary>
		public StackFrame(string strMethodName, string strMethodParameters, string strFileName, int uFileLineNumber, int uFileColumnNumber)
		{
			m_strMethodName = strMethodName;
			m_strMethodParameters = strMethodParameters;
			m_strFileName = strFileName;
			m_uFileLineNumber = uFileLineNumber;
			m_uFileColumnNumber = uFileColumnNumber;
		}

		public string MethodName { get { return m_strMethodName; } }
		public string MethodParameters { get { return m_strMethodParameters; } }
		public string FileName { get { return m_strFileName; } }
		public int FileLineNumber { get { return m_uFileLineNumber; } }
		/// <summary>
		/// The column is stored and exposed but not printed by ToString.
		/// </summary>
		public int FileColumnNumber { get { return m_uFileColumnNumber; } }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			if (m_strMethodName != null)
			{
                sb.Append("at ");
                sb.Append(m_strMethodName);
				if (m_strMethodParameters != null)
				{
					sb.Append(m_strMethodParameters);
				}
			}

			if (m_strFileName != null)
			{
				if (m_uFileLineNumber > 0)
				{
					sb.AppendFormat(" in {0}:line {1}", m_strFileName, m_uFileLineNumber);
				}
				else
				{
					sb.AppendFormat(" in {0}", m_strFileName);
				}
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Virtual so a subclass can render parameters differently. Example: Foo(ref int n, string
		/// s) yields "(Int32 ByRef n, System.String s)".
		/// </summary>
		protected virtual string GenerateMethodParametersString(MethodBase method)
		{
			StringBuilder sbParams = new StringBuilder();
			sbParams.Append("(");

			ParameterInfo[] parameters = method.GetParameters();
			for (int i = 0; i < parameters.Length; ++i)
			{
				ParameterInfo parameter = parameters[i];
				
				if (i > 0)
				{
					sbParams.Append(", ");
				}

				Type type = parameter.ParameterType;
				// A by-ref type is unwrapped to its element type so the name reads Int32 rather
				// than Int32&, and the ByRef marker is appended afterwards.
				bool isByRef = type.IsByRef;
				if (isByRef)
				{
					type = type.GetElementType();
				}

				// Only class types get a namespace prefix, so value types such as Int32 appear
				// bare.
				if (type.IsClass == true && type.Namespace != string.Empty)
				{
					sbParams.AppendFormat("{0}.", type.Namespace);
				}

				sbParams.Append(type.Name);
				if (isByRef)
				{
                    sbParams.Append(" ByRef");
				}
				sbParams.AppendFormat(" {0}", parameter.Name);

			}

			sbParams.Append(")");

			return sbParams.ToString();
		}

		/// <summary>
		/// SerializeField lets Unity serialize these private fields, which is how frames persist
		/// and show in the inspector.
		/// </summary>
		[SerializeField]
		private string m_strMethodName;
		[SerializeField]
		private string m_strMethodParameters;
		[SerializeField]
		private string m_strFileName;
		[SerializeField]
		private int m_uFileLineNumber;
		[SerializeField]
		private int m_uFileColumnNumber;
	}


	//	A simple list of StackFrames, analagous to System.Diagnostics.StackTrace. Unlike the system class, however, this one can simply populate frames from a string.
	[Serializable]
	public class StackTrace
	{
		public StackTrace(System.Diagnostics.StackTrace systemStackTrace)
		{
			// Frames keep the system trace's order, most recent call first.
			System.Diagnostics.StackFrame[] frames = systemStackTrace.GetFrames();
			foreach (System.Diagnostics.StackFrame systemStackFrame in frames)
			{
				m_aStackFrames.Add(new StackFrame(systemStackFrame));
			}
		}

		public StackTrace(IEnumerable<StackFrame> aStackFrames)
		{
			m_aStackFrames.AddRange(aStackFrames);
		}

		public int FrameCount
		{
			get { return m_aStackFrames.Count; }
		}

		public StackFrame this[int uIdx]
		{
			get { return GetFrame(uIdx); }
		}

		public StackFrame GetFrame(int uIdx)
		{
			// Both ends are checked, so a bad index raises an ArgumentOutOfRangeException that
			// names the index.
			if (uIdx < 0 || uIdx >= m_aStackFrames.Count)
			{
				throw new ArgumentOutOfRangeException("uIdx", uIdx, "Stack frame index out of bounds.");
			}

			return m_aStackFrames[uIdx];
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			foreach (StackFrame stackFrame in m_aStackFrames)
			{
				// Each frame goes on its own line indented three spaces, so non-empty output ends
				// with a line break.
				sb.Append("   ");
				sb.AppendLine(stackFrame.ToString());
			}

			return sb.ToString();
		}

		/// <summary>
		/// Initialised here so both constructors can add to it straight away.
		/// </summary>
		[SerializeField]
		private List<StackFrame> m_aStackFrames = new List<StackFrame>();
	}
}
