using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using PrideZa.Diagnostics;

namespace PrideZa.Common.Entitlements.Wpf;

/// <summary>
/// Attached properties that lock, hide or allow an element according to the state of its entitlement.
/// </summary>
public static class Entitlement
{
	private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("entitlements.ui");

	/// <summary>
	/// The services the lock needs. Register them once on the application root element;
	/// locks without their own value inherit them from the closest ancestor that has them.
	/// </summary>
	public static readonly DependencyProperty ServicesProperty = DependencyProperty.RegisterAttached(
		"Services",
		typeof(EntitlementLockServices),
		typeof(Entitlement),
		new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnServicesChanged));

	public static readonly DependencyProperty IdProperty = DependencyProperty.RegisterAttached(
		"Id",
		typeof(string),
		typeof(Entitlement),
		new PropertyMetadata(null, OnIdChanged));

	/// <summary>
	/// How the lock glyph is sized and placed over a locked element.
	/// </summary>
	public static readonly DependencyProperty LockStyleProperty = DependencyProperty.RegisterAttached(
		"LockStyle",
		typeof(LockStyle),
		typeof(Entitlement),
		new PropertyMetadata(LockStyle.Ribbon));

	/// <summary>The entitlement state last applied to the element; null until a state has been applied.</summary>
	private static readonly DependencyProperty AppliedStateProperty = DependencyProperty.RegisterAttached(
		"AppliedState",
		typeof(EntitlementState?),
		typeof(Entitlement),
		new PropertyMetadata(null));

	/// <summary>The adorner over a locked element; null while the element is not locked.</summary>
	private static readonly DependencyProperty AdornerProperty = DependencyProperty.RegisterAttached(
		"Adorner",
		typeof(LockAdorner),
		typeof(Entitlement),
		new PropertyMetadata(null));

	/// <summary>Listens to the entitlement service's mode changes.</summary>
	private static readonly DependencyProperty ModeListenerProperty = DependencyProperty.RegisterAttached(
		"ModeListener",
		typeof(ModeListener),
		typeof(Entitlement),
		new PropertyMetadata(null));

	/// <summary>The lock whose call-to-action is open right now, so a help key press can be attributed to it.</summary>
	private static LockAdorner? openCallToActionLock;

	static Entitlement()
	{
		// Registered once for every Window, with handled events included, so F1 is seen even after
		// a focused control has handled it.
		EventManager.RegisterClassHandler(
			typeof(Window), Keyboard.PreviewKeyDownEvent, new KeyEventHandler(OnWindowPreviewKeyDown), true);
	}

	private static string? GetId(DependencyObject element) => (string?)element.GetValue(IdProperty);

	public static void SetId(DependencyObject element, string? value) => element.SetValue(IdProperty, value);

	/// <summary>The automation id a locked element's glyph gets, so UI tests can find the lock.</summary>
	internal static string LockAutomationId(string id) => "entitlementLock_" + id;

	/// <summary>The automation id a locked element's call-to-action gets, so UI tests can find the text.</summary>
	internal static string CallToActionAutomationId(string id) => "entitlementCta_" + id;

	public static EntitlementLockServices? GetServices(DependencyObject element)
		=> (EntitlementLockServices?)element.GetValue(ServicesProperty);

	public static void SetServices(DependencyObject element, EntitlementLockServices? value) => element.SetValue(ServicesProperty, value);

	public static LockStyle GetLockStyle(DependencyObject element) => (LockStyle)element.GetValue(LockStyleProperty);

	public static void SetLockStyle(DependencyObject element, LockStyle value) => element.SetValue(LockStyleProperty, value);

	/// <summary>
	/// Registers <paramref name="services"/> for every window: the open ones and the ones loaded later, as long as a different value was not
	/// set on them.
	/// </summary>
	public static void ApplyToEveryWindow(EntitlementLockServices services)
	{
		System.ArgumentNullException.ThrowIfNull(services);

		Application? application = Application.Current;
		if (application != null)
		{
			foreach (object window in application.Windows)
			{
				SetDefaultServices((Window)window, services);
			}
		}

		// Windows created later get the services when they load. The local-value check runs again
		// on every load, so a value set on the window is never replaced.
		EventManager.RegisterClassHandler(
			typeof(Window),
			FrameworkElement.LoadedEvent,
			new RoutedEventHandler((sender, _) => SetDefaultServices((Window)sender!, services)));
	}

	private static void SetDefaultServices(Window window, EntitlementLockServices services)
	{
		// Only a local value counts here. An inherited value is not local, so it does not stop the
		// default.
		if (window.ReadLocalValue(ServicesProperty) == DependencyProperty.UnsetValue)
		{
			SetServices(window, services);
		}
	}

	private static EntitlementState? GetAppliedState(DependencyObject element)
		=> (EntitlementState?)element.GetValue(AppliedStateProperty);

	private static LockAdorner? GetLockAdorner(DependencyObject element) => (LockAdorner?)element.GetValue(AdornerProperty);

	/// <summary>Called by a lock's adorner when its element was clicked while it is locked.</summary>
	internal static void OnLockClicked(FrameworkElement element) => LogUsage(element, EntitlementUsage.ClickedLock);
	
	/// <summary>Called by a lock's adorner when its call-to-action opens.</summary>
	internal static void OnCallToActionOpened(LockAdorner adorner)
	{
		// Only one call-to-action is tracked at a time; opening another replaces this one.
		openCallToActionLock = adorner;
		LogUsage((FrameworkElement)adorner.AdornedElement, EntitlementUsage.OpenedCallToAction);
	}

	/// <summary>Called by a lock's call-to-action when it closes.</summary>
	internal static void OnCallToActionClosed(LockAdorner adorner)
	{
		// If the next call-to-action opened before this one closed, the newer one stays tracked.
		if (openCallToActionLock == adorner)
		{
			openCallToActionLock = null;
		}
	}

	/// <summary>
	/// Logs a press of F1 while a call-to-action is open.
	/// </summary>
	private static void OnWindowPreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.F1 && openCallToActionLock is { } lockAdorner)
		{
			LogUsage((FrameworkElement)lockAdorner.AdornedElement, EntitlementUsage.PressedHelp);
		}
	}

	private static void LogUsage(FrameworkElement element, EntitlementUsage usage)
	{
		// Nothing is logged when the element has no services or no id.
		if (GetServices(element) is { } services && GetId(element) is { } id)
		{
			services.UsageLogger.Log(id, usage);
		}
	}

	private static void OnServicesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not FrameworkElement element)
		{
			return;
		}

		(element.GetValue(ModeListenerProperty) as ModeListener)?.Listen(((EntitlementLockServices?)e.NewValue)?.Entitlements);
		// Before initialization, the Initialized handler added by Track applies the state instead.
		if (element.IsInitialized)
		{
			Apply(element);
		}
	}

	private static void OnIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not FrameworkElement element)
		{
			logger.LogWarning(
				"Entitlement {EntitlementId} is set on a {ElementType}, which is not a FrameworkElement; it is ignored.",
				e.NewValue,
				d.GetType().Name);
			return;
		}

		// Subscribes only when the element had no id before, so switching from one id to another
		// does not add the handlers a second time.
		if (e.OldValue == null)
		{
			Track(element);
		}

		if (element.IsInitialized)
		{
			Apply(element);
		}
	}

	/// <summary>
	/// Subscribes to the element's events and to the mode changes of its entitlement service.
	/// </summary>
	private static void Track(FrameworkElement element)
	{
		// Handled events are included, so a click that the control handles itself still logs the
		// use.
		element.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown), handledEventsToo: true);
		element.IsEnabledChanged += OnIsEnabledChanged;
		element.IsVisibleChanged += OnIsVisibleChanged;
		element.Loaded += OnLoaded;
		element.Unloaded += OnUnloaded;

		ModeListener modeListener = new ModeListener(element);
		// The listener is kept on the element because the weak subscription alone would let it be
		// collected while the element lives.
		element.SetValue(ModeListenerProperty, modeListener);
		modeListener.Listen(GetServices(element)?.Entitlements);

		// An element that is already initialized has its state applied by the caller.
		if (!element.IsInitialized)
		{
			element.Initialized += OnInitialized;
		}
	}

	private static void OnInitialized(object sender, EventArgs e)
	{
		FrameworkElement element = (FrameworkElement)sender;
		element.Initialized -= OnInitialized;

		Apply(element);
	}

	private static void Apply(FrameworkElement element)
	{
		// Applies only the first state. Later changes come through Refresh, from Loaded or from a
		// mode change.
		if (GetAppliedState(element) != null)
		{
			return;
		}

		Refresh(element);
	}

	/// <summary>Applies the current state of the element's entitlement to it, when it differs from the one applied before.</summary>
	private static void Refresh(FrameworkElement element)
	{
		if (GetServices(element) is not { } services || GetId(element) is not { } id)
		{
			return;
		}

		EntitlementState state = services.Entitlements.GetState(id);
		EntitlementState? appliedState = GetAppliedState(element);
		// An unchanged state does nothing, so repeated Loaded or mode events never stack adorners
		// or re-disable.
		if (state == appliedState)
		{
			return;
		}

		// Stored before the old state is undone. The InvalidateProperty calls below raise
		// IsEnabledChanged and IsVisibleChanged, whose handlers read this value. If it were still
		// Locked or Hidden, they would disable or collapse the element again.
		element.SetValue(AppliedStateProperty, state);

		if (appliedState == EntitlementState.Locked)
		{
			RemoveAdorner(element);

			// Restores the IsEnabled value the element would have without the lock.
			element.InvalidateProperty(UIElement.IsEnabledProperty);
		}
		else if (appliedState == EntitlementState.Hidden)
		{
			element.InvalidateProperty(UIElement.VisibilityProperty);
		}

		switch (state)
		{
			case EntitlementState.Allowed:
				break;
			case EntitlementState.Locked:
				// SetCurrentValue keeps the element's local value and bindings, so
				// InvalidateProperty can restore them when the lock is lifted.
				element.SetCurrentValue(UIElement.IsEnabledProperty, false);

				// An element that is not loaded yet gets its adorner when it loads.
				if (element.IsLoaded)
				{
					AddAdorner(element);
				}

				break;
			case EntitlementState.Hidden:
				element.SetCurrentValue(UIElement.VisibilityProperty, Visibility.Collapsed);
				break;
		}
	}

	/// <summary>Keeps a locked element disabled when something enables it.</summary>
	private static void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
		FrameworkElement element = (FrameworkElement)sender;
		// Only a change to enabled matters; becoming disabled needs nothing.
		if ((bool)e.NewValue && GetAppliedState(element) == EntitlementState.Locked)
		{
			element.SetCurrentValue(UIElement.IsEnabledProperty, false);
		}
	}

	private static void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
		FrameworkElement element = (FrameworkElement)sender;
		if ((bool)e.NewValue && GetAppliedState(element) == EntitlementState.Hidden)
		{
			element.SetCurrentValue(UIElement.VisibilityProperty, Visibility.Collapsed);
		}
	}

	private static void OnLoaded(object sender, RoutedEventArgs e)
	{
		FrameworkElement element = (FrameworkElement)sender;

		Refresh(element);
		// After an unload removed the adorner, the state is unchanged and Refresh adds nothing, so
		// the adorner is re-added here.
		if (GetAppliedState(element) == EntitlementState.Locked)
		{
			AddAdorner(element);
		}
	}

	/// <summary>
	/// Removes the lock adorner when the element leaves the visual tree.
	/// </summary>
	private static void OnUnloaded(object sender, RoutedEventArgs e) => RemoveAdorner((FrameworkElement)sender);

	/// <summary>
	/// Logs the use of an allowed, enabled element.
	/// </summary>
	private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		FrameworkElement element = (FrameworkElement)sender;

		// A locked element is disabled and its clicks go to the adorner, so only allowed, enabled
		// elements log use.
		if (GetAppliedState(element) == EntitlementState.Allowed && element.IsEnabled &&
			GetServices(element) is { } services && GetId(element) is { } id)
		{
			services.UsageLogger.Log(id, EntitlementUsage.Used);
		}
	}

	private static void AddAdorner(FrameworkElement element)
	{
		// An existing adorner is kept, which keeps one adorner per element.
		if (GetLockAdorner(element) != null ||
			GetServices(element) is not { } services ||
			GetId(element) is not { } id)
		{
			return;
		}

		// There is no layer when no AdornerDecorator is above the element. The element then stays
		// disabled without a veil or call-to-action.
		AdornerLayer? adornerLayer = AdornerLayer.GetAdornerLayer(element);
		if (adornerLayer == null)
		{
			logger.LogDebug("Entitlement {EntitlementId}: no adorner layer for {ElementType}; it is locked without a lock symbol.", id, element.GetType().Name);
			return;
		}

		ToolTip toolTip = services.CallToAction.CreateToolTip(id);
		System.Windows.Automation.AutomationProperties.SetAutomationId(toolTip, CallToActionAutomationId(id));

		LockAdorner adorner = new LockAdorner(element, id, toolTip);
		adornerLayer.Add(adorner);
		element.SetValue(AdornerProperty, adorner);
	}

	private static void RemoveAdorner(FrameworkElement element)
	{
		// The adorner is removed from whichever layer holds it, then forgotten.
		if (GetLockAdorner(element) is not { } adorner)
		{
			return;
		}

		(System.Windows.Media.VisualTreeHelper.GetParent(adorner) as AdornerLayer)?.Remove(adorner);
		element.ClearValue(AdornerProperty);
	}

	/// <summary>
	/// The listener of the mode changes of an element's entitlement service.
	/// It subscribes weakly, so the service does not keep the element alive.
	/// </summary>
	private sealed class ModeListener
	{
		private FrameworkElement element;

		private IEntitlementService? service;

		public ModeListener(FrameworkElement element)
		{
			this.element = element;
		}

		public void Listen(IEntitlementService? newService)
		{
			// The same service is not subscribed twice.
			if (service == newService)
			{
				return;
			}

			if (service != null)
			{
				WeakEventManager<IEntitlementService, System.EventArgs>.RemoveHandler(service, nameof(IEntitlementService.ModeChanged), OnModeChanged);
			}

			service = newService;

			if (newService != null)
			{
				WeakEventManager<IEntitlementService, System.EventArgs>.AddHandler(newService, nameof(IEntitlementService.ModeChanged), OnModeChanged);
			}
		}

		private void OnModeChanged(object? sender, System.EventArgs e)
		{
			// ModeChanged may arrive on another thread. It is re-posted to the element's
			// dispatcher, because Refresh touches dependency properties.
			if (!element.Dispatcher.CheckAccess())
			{
				element.Dispatcher.BeginInvoke(() => OnModeChanged(sender, e));
				return;
			}

			// Before initialization, the Initialized handler applies the current state.
			if (element.IsInitialized)
			{
				// Refresh is used rather than Apply, so an already applied state is replaced.
				Entitlement.Refresh(element);
			}
		}
	}
}
