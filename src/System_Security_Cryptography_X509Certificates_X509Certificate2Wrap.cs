/*
 * Exposes the .NET X509Certificate2 class to Lua through the ToLua binding layer. Register opens a
 * class entry, maps Lua names to the static callbacks below, and closes the entry, so every
 * RegFunction and RegVar call must sit between BeginClass and EndClass. Each callback receives the
 * raw Lua state, reads its arguments from the stack, calls the matching .NET member, pushes any
 * result back, and returns how many values it pushed. Any .NET exception is caught and handed to
 * LuaDLL.toluaL_exception, so a failure reaches the script as a Lua error rather than leaving the
 * callback.
 */
using System;
using LuaInterface;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
public class System_Security_Cryptography_X509Certificates_X509Certificate2Wrap
{
	public static void Register(LuaState L)
	{
		// The second type names X509Certificate as the base class of this Lua class entry; the
		// members registered below are only the ones this wrapper binds itself.
		L.BeginClass(typeof(System.Security.Cryptography.X509Certificates.X509Certificate2), typeof(System.Security.Cryptography.X509Certificates.X509Certificate));
		L.RegFunction("Import", Import);
		L.RegFunction("Reset", Reset);
		// The Lua name ToString is bound to the wrapper's own dispatcher, which accepts an
		// optional boolean, while __tostring below uses the generic ToLua converter for string
		// coercion.
		L.RegFunction("ToString", ToString);
		// Lua code constructs certificates through New, which dispatches on argument count and
		// types to one of the constructor overloads.
		L.RegFunction("New", _CreateSystem_Security_Cryptography_X509Certificates_X509Certificate2);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar takes a getter and a setter; passing null for the setter, as every property here
		// except Archived, FriendlyName and PrivateKey does, leaves that property read-only from
		// Lua.
		L.RegVar("Archived", get_Archived, set_Archived);
		L.RegVar("Extensions", get_Extensions, null);
		L.RegVar("FriendlyName", get_FriendlyName, set_FriendlyName);
		L.RegVar("HasPrivateKey", get_HasPrivateKey, null);
		L.RegVar("IssuerName", get_IssuerName, null);
		L.RegVar("NotAfter", get_NotAfter, null);
		L.RegVar("NotBefore", get_NotBefore, null);
		L.RegVar("PrivateKey", get_PrivateKey, set_PrivateKey);
		L.RegVar("PublicKey", get_PublicKey, null);
		L.RegVar("RawData", get_RawData, null);
		L.RegVar("SerialNumber", get_SerialNumber, null);
		L.RegVar("SignatureAlgorithm", get_SignatureAlgorithm, null);
		L.RegVar("SubjectName", get_SubjectName, null);
		L.RegVar("Thumbprint", get_Thumbprint, null);
		L.RegVar("Version", get_Version, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this as a native callback of the LuaCSFunction delegate type so the
	/// runtime can call it from unmanaged Lua code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSystem_Security_Cryptography_X509Certificates_X509Certificate2(IntPtr L)
	{
		try
		{
			// The number of values on the Lua stack is the argument count; together with the type
			// checks it selects the overload.
			int count = LuaDLL.lua_gettop(L);

			// With no arguments the parameterless constructor is used, and the new object is
			// pushed as the single return value.
			if (count == 0)
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				// The type was already confirmed by CheckTypes, so the non-checking ToString read
				// is enough here.
				string arg0 = ToLua.ToString(L, 1);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<IntPtr>(L, 1))
			{
				// A one-argument IntPtr is passed to the handle-taking constructor unchanged.
				IntPtr arg0 = ToLua.CheckIntPtr(L, 1);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<X509Certificate>(L, 1))
			{
				// This branch copies from an existing X509Certificate instance, and since
				// X509Certificate2 derives from it, an X509Certificate2 argument also lands here.
				var arg0 = (System.Security.Cryptography.X509Certificates.X509Certificate)ToLua.ToObject(L, 1);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<byte[]>(L, 1))
			{
				// CheckByteBuffer turns the Lua value into a byte array holding the certificate
				// data.
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, System.Security.SecureString>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				var arg1 = (System.Security.SecureString)ToLua.ToObject(L, 2);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<byte[], string>(L, 1))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<byte[], System.Security.SecureString>(L, 1))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				var arg1 = (System.Security.SecureString)ToLua.ToObject(L, 2);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<byte[], System.Security.SecureString, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags>(L, 1))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				var arg1 = (System.Security.SecureString)ToLua.ToObject(L, 2);
				// The flags come back from ToObject as a boxed value and are unboxed to the
				// X509KeyStorageFlags enum by this cast.
				var arg2 = (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)ToLua.ToObject(L, 3);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<byte[], string, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags>(L, 1))
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				var arg2 = (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)ToLua.ToObject(L, 3);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, string, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				var arg2 = (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)ToLua.ToObject(L, 3);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, System.Security.SecureString, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				var arg1 = (System.Security.SecureString)ToLua.ToObject(L, 2);
				var arg2 = (System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)ToLua.ToObject(L, 3);
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = new System.Security.Cryptography.X509Certificates.X509Certificate2(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached only when no count and type combination matched; raises a Lua error naming
			// the constructor instead of returning a value.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Security.Cryptography.X509Certificates.X509Certificate2.New");
		}
		catch (Exception e)
		{
			// Exceptions thrown by the constructor itself, for example on unreadable certificate
			// data, are turned into a Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Import(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Stack slot 1 holds the instance from a method-style call and slot 2 the argument, so
			// a count of 2 means exactly one real argument and only slot 2 is type-checked.
			if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				// CheckObject verifies that slot 1 really holds an X509Certificate2 and raises an
				// error otherwise.
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)ToLua.CheckObject<System.Security.Cryptography.X509Certificates.X509Certificate2>(L, 1);
				// The call below goes through the base X509Certificate type, so the base class's
				// Import overload taking a file name is the one bound.
				string arg0 = ToLua.ToString(L, 2);
				((System.Security.Cryptography.X509Certificates.X509Certificate)obj).Import(arg0);
				// Import returns nothing to Lua, so zero values are reported.
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<byte[]>(L, 2))
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)ToLua.CheckObject<System.Security.Cryptography.X509Certificates.X509Certificate2>(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				((System.Security.Cryptography.X509Certificates.X509Certificate)obj).Import(arg0);
				return 0;
			}
			// Any other count, or a slot-2 value that is neither a string nor a byte buffer, ends
			// here as a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Security.Cryptography.X509Certificates.X509Certificate2.Import");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance itself, is required; any other count raises an
			// error before the object is read.
			ToLua.CheckArgsCount(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)ToLua.CheckObject<System.Security.Cryptography.X509Certificates.X509Certificate2>(L, 1);
			((System.Security.Cryptography.X509Certificates.X509Certificate)obj).Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument means a plain obj:ToString() call with only the instance on the stack.
			if (count == 1)
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)ToLua.CheckObject<System.Security.Cryptography.X509Certificates.X509Certificate2>(L, 1);
				string o = obj.ToString();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)ToLua.CheckObject<System.Security.Cryptography.X509Certificates.X509Certificate2>(L, 1);
				// The second stack slot must be a Lua boolean; luaL_checkboolean raises an error
				// for any other value.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// The boolean overload is called through the base X509Certificate type.
				string o = ((System.Security.Cryptography.X509Certificates.X509Certificate)obj).ToString(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			// A call with no arguments or more than two arguments reaches this error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Security.Cryptography.X509Certificates.X509Certificate2.ToString");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Archived(IntPtr L)
	{
		// o is declared outside the try so the catch block can pass it along; the error helper
		// receives both the object and the nil-index message to build its report.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// A direct cast is used instead of CheckObject; a nil receiver then fails with a null
			// reference on the property read, and a wrong type with an invalid cast, both landing
			// in the catch below.
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			bool ret = obj.Archived;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Archived on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Extensions(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.X509Certificates.X509ExtensionCollection ret = obj.Extensions;
			// PushSealed is used for property types that are sealed classes, such as this
			// collection, the distinguished names, PublicKey and Oid.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Extensions on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FriendlyName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			string ret = obj.FriendlyName;
			// A null FriendlyName is handed to lua_pushstring as is; the getters for SerialNumber
			// and Thumbprint follow the same pattern.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FriendlyName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HasPrivateKey(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			bool ret = obj.HasPrivateKey;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasPrivateKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IssuerName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.X509Certificates.X500DistinguishedName ret = obj.IssuerName;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IssuerName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NotAfter(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.DateTime ret = obj.NotAfter;
			// DateTime is a value type, so PushValue is used for it, as in NotBefore below.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotAfter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NotBefore(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.DateTime ret = obj.NotBefore;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NotBefore on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PrivateKey(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.AsymmetricAlgorithm ret = obj.PrivateKey;
			// The property's declared type is the abstract AsymmetricAlgorithm, so PushObject is
			// used, letting the pushed value carry whatever concrete key object the certificate
			// returns.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivateKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PublicKey(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.X509Certificates.PublicKey ret = obj.PublicKey;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PublicKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RawData(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			byte[] ret = obj.RawData;
			// The byte array is pushed through the generic Push overload for byte arrays rather
			// than as a wrapped object.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RawData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SerialNumber(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			string ret = obj.SerialNumber;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SerialNumber on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SignatureAlgorithm(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.Oid ret = obj.SignatureAlgorithm;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SignatureAlgorithm on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SubjectName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			System.Security.Cryptography.X509Certificates.X500DistinguishedName ret = obj.SubjectName;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SubjectName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Thumbprint(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			string ret = obj.Thumbprint;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Thumbprint on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Version(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			int ret = obj.Version;
			// Version is an int and goes to Lua through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Version on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Archived(IntPtr L)
	{
		object o = null;
		try
		{
			// For a property assignment the stack holds the instance in slot 1 and the new value
			// in slot 2.
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			// The new value must be a Lua boolean; anything else raises an error before the
			// property is touched.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Archived = arg0;
			// Setters return no values to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Archived on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FriendlyName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			// CheckString makes the assigned value a required string and raises an error for any
			// other Lua type.
			string arg0 = ToLua.CheckString(L, 2);
			obj.FriendlyName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FriendlyName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PrivateKey(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Security.Cryptography.X509Certificates.X509Certificate2 obj = (System.Security.Cryptography.X509Certificates.X509Certificate2)o;
			// The assigned value must be an AsymmetricAlgorithm object, which CheckObject verifies
			// before the property is set; the key is then assigned to the certificate as given.
			System.Security.Cryptography.AsymmetricAlgorithm arg0 = (System.Security.Cryptography.AsymmetricAlgorithm)ToLua.CheckObject<System.Security.Cryptography.AsymmetricAlgorithm>(L, 2);
			obj.PrivateKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivateKey on a nil value");
		}
	}
}
