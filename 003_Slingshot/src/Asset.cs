/*
 * An attribute that can be placed several times on a class, constructor, method, field or
 * property, carrying eight string settings. It can be filled either through the positional
 * constructor or by setting named properties after using the empty constructor. Each property
 * simply reads and writes its own backing field; nothing here validates the values or combines
 * them.
 */
using System;

[AttributeUsage (System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Field | System.AttributeTargets.Property, AllowMultiple = true)]
public class Asset : Attribute
{
	/// <summary>
	/// The parent most views bind their children under: the root element of the view's layout.
	/// </summary>
	public const string PARENT_ELEMENT = "element";

	private string _library;
	private string _name;
	private string _pack;
	private string _manual;
	private string _reference;
	private string _parent;
	private string _optional;
	private string _manualAddChild;

	/// <summary>
	/// The parameters map in order to library, name, pack, manual, reference, parent, optional and
	/// manualAddChild, so swapping two arguments silently swaps those settings.
	/// </summary>
	public Asset (string l, string n, string p, string m, string r, string par, string o, string mac)
	{
		library = l;
		name = n;
		pack = p;
		manual = m;
		reference = r;
		parent = par;
		optional = o;
		manualAddChild = mac;
	}

	/// <summary>
	/// Leaves every setting null, for attribute usages that set only named properties.
	/// </summary>
	public Asset ()
	{
	}

	public string library {
		get { return _library; }
		set { _library = value; }
	}

	public string name {
		get { return _name; }
		set { _name = value; }
	}

	public string pack {
		get { return _pack; }
		set { _pack = value; }
	}

	public string manual {
		get { return _manual; }
		set { _manual = value; }
	}

	public string reference {
		get { return _reference; }
		set { _reference = value; }
	}

	public string parent {
		get { return _parent; }
		set { _parent = value; }
	}

	public string optional {
		get { return _optional; }
		set { _optional = value; }
	}

	public string manualAddChild {
		get { return _manualAddChild; }
		set { _manualAddChild = value; }
	}

}
