/*
 * Defines a view whose ItemsSource bindable property holds dated measurement points, and raises
 * ItemsChanged whenever a different collection is assigned, so that whatever draws the view can
 * rebuild it.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BralaNo.UI.Controls;

public class DynamicsView : View
{
	public event EventHandler ItemsChanged;

	public static readonly BindableProperty ItemsSourceProperty =
		BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<DynamicsViewItem>), typeof(DynamicsView),
			defaultValue: default(IEnumerable<DynamicsViewItem>), defaultBindingMode: BindingMode.OneWay,
			propertyChanged: OnItemsSourceChanged);

	public IEnumerable<DynamicsViewItem> ItemsSource
	{
		get => (IEnumerable<DynamicsViewItem>)GetValue(ItemsSourceProperty);
		set => SetValue(ItemsSourceProperty, value);
	}

    /// <summary>
    /// The binding system calls this only when the new value differs from the old one, including a
    /// change to null. Changes made inside the same collection raise nothing, so the whole
    /// collection must be replaced to notify listeners.
    /// </summary>
    static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not DynamicsView control)
			return;

		control.ItemsChanged?.Invoke(control, EventArgs.Empty);
	}
}

public class DynamicsViewItem
{
	public DynamicsViewItem(float value, string textValue, DateTime dateTime, ValueType valueType)
	{
		Value = value;
		TextValue = textValue;
		DateTime = dateTime;
		ValueType = valueType;
	}

	public float Value { get; set; }
	public string TextValue { get; set; }
	public DateTime DateTime { get; set; }
	public ValueType ValueType { get; set; }
}
