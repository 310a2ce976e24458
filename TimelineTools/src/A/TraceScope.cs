/*
 * Disposable trace scope whose constructor, static method and Dispose do nothing; construction
 * only records the current Debug indent level and size.
 */
using Sony.Vegas;using System;
using System.Diagnostics;using System.Runtime.InteropServices;using System.Windows.Forms;
namespace A{public sealed class TraceScope:IDisposable{int indentLevel=Debug.IndentLevel,indentSize=Debug.IndentSize;
public TraceScope(string message,TraceCategory category){}
public static TraceCategory aoj=TraceCategory.B;
public static void A(string message,TraceCategory category){}
public void Dispose(){}
 public enum TraceCategory{A,B,C,D,E}}}
