/*
 * Contracts shared across the UI code: hosting and adding child controls, multi-batch rendering,
 * touch sources, virtual-scroll tiles, data binding, input reading, observed values, pooling and
 * font refresh. Implementers supply the behaviour, and callers depend only on these members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IDFControlHost
{
	T AddControl<T>() where T : dfControl;
	dfControl AddControl( Type controlType );
	void AddControl( dfControl child );
	dfControl AddPrefab( GameObject prefab );
}

/// <summary>
/// Returns a list of render data instead of a single batch.
/// </summary>
public interface IDFMultiRender
{
	dfList<dfRenderData> RenderMultiple();
}

public interface IDFTouchInputSource
{
	int TouchCount { get; }
	IList<dfTouchInfo> Touches { get; }
	void Update();
	dfTouchInfo GetTouch( int index );
}

/// <summary>
/// VirtualScrollItemIndex records which backing item the tile shows, and
/// OnScrollPanelItemVirtualize receives that item as a plain object.
/// </summary>
public interface IDFVirtualScrollingTile
{
	int VirtualScrollItemIndex { get; set; }
	void OnScrollPanelItemVirtualize( object backingListItem );
	dfPanel GetDfPanel();
}

public interface IDataBindingComponent
{
	bool IsBound { get; }
	void Bind();
	void Unbind();
}

public interface IInputAdapter
{
	bool GetKeyDown( KeyCode key );
	bool GetKeyUp( KeyCode key );
	float GetAxis( string axisName );
	Vector2 GetMousePosition();
	bool GetMouseButton( int button );
	bool GetMouseButtonDown( int button );
	bool GetMouseButtonUp( int button );
}

/// <summary>
/// Value is untyped; a poller can read HasChanged to skip values that have not changed.
/// </summary>
public interface IObservableValue
{
	object Value { get; }
	bool HasChanged { get; }
}

public interface IPoolable
{
	void Release();
}

public interface IRendersText
{
	void UpdateFontInfo();
}
