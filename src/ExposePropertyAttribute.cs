using System;

/// <summary>
/// 暴露自定义属性
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ExposePropertyAttribute : Attribute
{
};
