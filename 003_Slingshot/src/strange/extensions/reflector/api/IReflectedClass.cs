/*
 * Reflection data for a type: its constructor, that constructor's parameter types,
 * post-constructor methods, setters with their names, and a pre-generated flag. Every member
 * appears twice, once in PascalCase and once in camelCase.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace strange.extensions.reflector.api
{
	public interface IReflectedClass
	{
		ConstructorInfo Constructor {get;set;}
		Type[] ConstructorParameters {get;set;}
		MethodInfo[] PostConstructors {get;set;}
		KeyValuePair<Type, PropertyInfo>[] Setters {get;set;}
		object[] SetterNames{get;set;}
		bool PreGenerated {get; set;}

		ConstructorInfo constructor {get;set;}
		Type[] constructorParameters {get;set;}
		MethodInfo[] postConstructors {get;set;}
		KeyValuePair<Type, PropertyInfo>[] setters {get;set;}
		object[] setterNames{get;set;}
		bool preGenerated {get; set;}
	}
}
