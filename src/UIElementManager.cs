/*
 * Routes mouse input each frame to UIElement components found by raycasts from one or more
 * cameras, through a single instance that the static helpers reach. Update first rebuilds its
 * element lists: it prunes ignored elements, empties the active list after calling OnMove(null) on
 * each entry while keeping a snapshot, and trims hovered elements. It then copies the shared
 * static UIElement.inputData into preInputData, reads mouse buttons into inputData and, for each
 * camera slot, either feeds the first active element, re-checks hovered ones, or raycasts for new
 * elements. Raycast results pass through static caches on UIElement, and elements only become
 * active when their gesture check accepts the input and their layerPriority holds up against the
 * others. Snapshot elements that did not become active again are cancelled at the end of the
 * frame.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class UIElementManager : MonoBehaviour
{
    /// <summary>
    /// One entry per camera slot; a slot needs either a camera or a tag to resolve one, and a zero
    /// layers value makes Update skip the slot's ray handling.
    /// </summary>
    [Serializable]
    public class InputCameraParameters
    {
        public Camera camera = null;
        /// <summary>
        /// Once a tagged object with a Camera is found it is stored in camera, so the lookup only
        /// repeats while camera compares equal to null.
        /// </summary>
        public string cameraTag = ""; // look for a camera with this tag every frame
        /// <summary>
        /// The default of -1 sets every bit. Update only compares this with zero and copies it into
        /// inputData.layerMask; the raycasts in ActivateElementCheck take no mask from it.
        /// </summary>
        public LayerMask layers = -1;
    }

    /// <summary>
    /// Slots are handled in array order; null entries are skipped but still counted toward the
    /// loop's early exit.
    /// </summary>
    public InputCameraParameters[] inputCameras;
    public bool multiTouchUI = true;
    /// <summary>
    /// When true, a hit on a collider without a UIElement logs a warning instead of passing
    /// silently.
    /// </summary>
    public bool warnOnNonUIHit = false;
    /// <summary>
    /// A hit whose collider layer has its bit set here is not dispatched and logs a warning, and it
    /// does not count toward hitTestCount.
    /// </summary>
    public LayerMask disabledUILayer;
    /// <summary>
    /// Each mask gets its own raycast; a mask with hits replaces the hit cache, so the last mask in
    /// the array that hits decides what is examined. An empty array also lets Update keep elements
    /// of any layerPriority.
    /// </summary>
    public LayerMask[] priorityLayers;
    public float activeElementPhysicsBuffer = 0f;

    private List<int> layerPriority = new List<int>();

    private static bool debugInstance = false;
    public bool debugActiveElement = false;
    /// <summary>
    /// Its defaultMenu bounds the upward walk in HoverParentUIElements, and its transitionState
    /// decides whether Update skips input.
    /// </summary>
    public UIMenuManager uiMenuManager;

    /// <summary>
    /// When true and the default menu's transitionState is not IDLE, Update reads no input that
    /// frame and only calls InputIgnored on ignored elements.
    /// </summary>
    public bool dontDetectInputOnTransition = true;


    /// <summary>
    /// Elements that accepted the input this frame; only index 0 receives ActiveElementUpdate.
    /// </summary>
    List<UIElement> activeElements = new List<UIElement>();
    /// <summary>
    /// Scratch snapshot shared by Update, HoverElementsUpdate and Flush; each clears and refills
    /// it, so a later fill replaces an earlier one within the same frame.
    /// </summary>
    List<UIElement> tempActiveElements = new List<UIElement>();
    /// <summary>
    /// Elements hit but not made active, ancestors of hit elements, and active elements whose
    /// select group lost. Adds elsewhere do not check for duplicates.
    /// </summary>
    List<UIElement> hoverElements = new List<UIElement>();
    /// <summary>
    /// Filled by IgnoreUIElement and pruned each frame of null entries and of entries whose
    /// UI_ignoreInputEnabled is false.
    /// </summary>
    List<UIElement> ignoreInputElements = new List<UIElement>();
    List<UIElement> tempHoverElements = new List<UIElement>();
    List<UIElement> scratchElements = new List<UIElement>();

    /// <summary>
    /// The most recent Awake sets this; while it is null the static helpers do nothing at all.
    /// </summary>
    private static UIElementManager uiManagerInstance = null;

    /// <summary>
    /// Removing the element first stops Update from treating it as active again. Without an
    /// instance, element.Disable is not called either.
    /// </summary>
    public static void DisableUIElement(UIElement element, bool instantTransition)
    {
        if (uiManagerInstance != null)
        {
            uiManagerInstance.activeElements.Remove(element);
            element.Disable(instantTransition);
        }
    }

    /// <summary>
    /// The element leaves the active list at once; adding it twice lists it twice, so it receives
    /// InputIgnored once per entry.
    /// </summary>
    public static void IgnoreUIElement(UIElement element, UIElementInputData input)
    {
        if (uiManagerInstance != null)
        {
            uiManagerInstance.ignoreInputElements.Add(element);
            uiManagerInstance.activeElements.Remove(element);
        }
    }


    void Awake()
    {        
        // The instance is set before anything else runs so the static helpers work from this
        // point.
        uiManagerInstance = this;
        Enable();        
    }
    void OnDestroy()
    {
        uiManagerInstance = null;
        // Notifies the remaining ignored elements as the manager goes away.
        Disable();
    }
    /// <summary>
    /// With Enable empty, this prunes null ignored elements and calls InputIgnored on the rest.
    /// </summary>
    void OnPostLoad()
    {
        Disable();
        Enable();
    }

   

    /// <summary>
    /// Defaults to direct children only, unlike the Transform overload below, which defaults to
    /// recursive.
    /// </summary>
    void GetUIElementChildren(UIElement current, ref List<UIElement> childElements)
    {
        GetUIElementChildren(current, ref childElements, false);
    }
    void GetUIElementChildren(UIElement current, ref List<UIElement> childElements, bool recursive)
    {
        GetUIElementChildren(current.transform, ref childElements, recursive);
    }
    void GetUIElementChildren(Transform current, ref List<UIElement> childElements)
    {
        GetUIElementChildren(current, ref childElements, true);
    }
    /// <summary>
    /// Results are appended to childElements and never cleared, so the caller owns emptying the
    /// list between uses.
    /// </summary>
    void GetUIElementChildren(Transform current, ref List<UIElement> childElements, bool recursive)
    {
        if (recursive)
        {
            // Recursion descends through every child, with or without a UIElement, giving
            // depth-first pre-order: root A with children B (holding C) and D yields B, C, D.
            foreach (Transform child in current.transform)
            {
                if (child != null)
                {
                    UIElement childElement = child.GetComponent<UIElement>();
                    if (childElement != null)
                        childElements.Add(childElement);
                    GetUIElementChildren(child, ref childElements, recursive);
                }
            }
        }
        else
        {
            // Only direct children are inspected; grandchildren are never reached on this path.
            for (int i = 0; i < current.childCount; ++i)
            {
                Transform child = current.GetChild(i);
                if (child != null)
                {
                    UIElement childElement = child.GetComponent<UIElement>();
                    if (childElement != null)
                        childElements.Add(childElement);
                }
            }
        }
    }

   
    /// <summary>
    /// Cancel is offered before selection, and each action the element handles is disabled in
    /// inputData. A null element does nothing.
    /// </summary>
    void ActiveElementUpdate(UIElement activeElement, InputData inputData)
    {
        if (activeElement != null)
        {
            // cancel input
            if (inputData.Get(UIInput.Actions.CANCEL))
            {
                if (activeElement.OnCancel(inputData))
                    inputData.Disable(UIInput.Actions.CANCEL);
            }

            // Axis input is only passed on when OnSelect returns true for this input.
            if(activeElement.OnSelect(inputData))
            {
                // horizontal
                if (activeElement.HasAxisFlag(UIElement.AxisFlags.HORIZONTAL))
                {
                    // RIGHT is checked first and passes -1, LEFT passes 1; when both are held only
                    // RIGHT reaches the element.
                    if (inputData.Get(UIInput.Actions.SUBMIT_RIGHT))
                    {
                        if (activeElement.OnAxisHorizontal(inputData, -1))
                            inputData.Disable(UIInput.Actions.SUBMIT_RIGHT);
                    }
                    else if (inputData.Get(UIInput.Actions.SUBMIT_LEFT))
                    {
                        if (activeElement.OnAxisHorizontal(inputData, 1))
                            inputData.Disable(UIInput.Actions.SUBMIT_LEFT);
                    }
                }

                // vertical
                if (activeElement.HasAxisFlag(UIElement.AxisFlags.VERTICAL))
                {
                    // UP passes -1 and DOWN passes 1, checked in that order so only one is sent
                    // per call.
                    if (inputData.Get(UIInput.Actions.SUBMIT_UP))
                    {
                        if (activeElement.OnAxisVertical(inputData, -1))
                            inputData.Disable(UIInput.Actions.SUBMIT_UP);
                    }
                    else if (inputData.Get(UIInput.Actions.SUBMIT_DOWN))
                    {
                        if (activeElement.OnAxisVertical(inputData, 1))
                            inputData.Disable(UIInput.Actions.SUBMIT_DOWN);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Walks up from the element's parent, stopping at the default menu's transform or the scene
    /// root, and adds each UIElement ancestor once. Without a default menu nothing is added.
    /// </summary>
    void HoverParentUIElements(UIElement element)
    {
        if (element != null && uiMenuManager != null && uiMenuManager.defaultMenu != null)
        {
            if (element.transform != uiMenuManager.defaultMenu.transform)
            {
                Transform parent = element.transform.parent;
                while (parent != null && parent != uiMenuManager.defaultMenu.transform)
                {
                    UIElement e = parent.GetComponent<UIElement>();
                    if (e != null && !hoverElements.Contains(e))
                        hoverElements.Add(e);
                    parent = parent.parent;
                }
            }
        }
    }

    /// <summary>
    /// priority holds the layerPriority of the last element added in this call and restarts at 0 on
    /// every call. Priorities 2, 1, 3 give: 2 added, 1 to hover, 3 added; the cleanup then moves 2
    /// to hover, leaving only 3 active.
    /// </summary>
    void ActivateElementCheck(List<UIElement> elements, InputData inputData)
    {
        int priority = 0;
        foreach (UIElement e in elements)
        {
            if (e != null && e.HasGesture() && e.OnGesture(inputData))
            {
                // Once the list holds anything, a negative layerPriority always sends the element
                // to hover.
                if (activeElements != null && (activeElements.Count <= 0 || e.layerPriority >= priority))
                {
                    activeElements.Add(e);
                    priority = e.layerPriority;
                }
                else
                    hoverElements.Add(e);
            }
        }
        // Entries from earlier calls are also compared, so the last priority added here can demote
        // them.
        if (activeElements != null && activeElements.Count > 0)
        {
            foreach (UIElement e in activeElements)
            {
                if (e.layerPriority < priority)
                    hoverElements.Add(e);
            }
            activeElements.RemoveAll(e => e.layerPriority < priority);
        }
    }
    /// <summary>
    /// Raycasts along inputData.inputRay, lets the priority masks replace the results, and
    /// dispatches the examined hits to their UIElements' select and gesture groups.
    /// </summary>
    void ActivateElementCheck(InputData inputData)
    {
        // get hit list
        Ray inputRay = inputData.inputRay;
        UIElement.hitTestCacheCount = Physics.RaycastNonAlloc(inputRay, UIElement.hitTestCache, Mathf.Infinity);
        // The two nearest hits are examined.
        int hitFlags = UIElement.hitTestCacheCount == 0 ? 0 : 3;

        foreach (LayerMask mask in priorityLayers)
        {
            // A hit here overwrites hitTestCache with the masked results, so physicsHitTestCache
            // must be at least as long as hitTestCache.
            int temporaryHitTestCount = Physics.RaycastNonAlloc(inputRay, UIElement.physicsHitTestCache, Mathf.Infinity, mask.value);
            if (temporaryHitTestCount > 0)
            {
                // persist valid hit results
                for (int i = 0; i < UIElement.hitTestCache.Length; ++i)
                {
                    UIElement.hitTestCache[i] = UIElement.physicsHitTestCache[i];
                    UIElement.hitTestCacheCount = temporaryHitTestCount;
                }
                
            }
            // Sets bit 0 whenever a priority mask produced at least one hit, so the priority hits
            // copied in are examined. Masks with no hits leave the flags unchanged.
            hitFlags |= (temporaryHitTestCount <= 0 ? 0 : 1);
        }

        // Hit i is processed only while bit i of hitFlags is set, so at most the two nearest hits
        // are examined.
        for (byte i = 0; i < UIElement.hitTestCacheCount; ++i)
        {
            if ((hitFlags & (1 << i)) != 0)
            {                
                // Tests the collider's layer bit, so a collider on layer 5 is checked against 1 <<
                // 5.
                if ((disabledUILayer & (1 << UIElement.hitTestCache[i].collider.gameObject.layer)) == 0)
                {
                    // Counts every dispatched hit, including colliders without a UIElement; Update
                    // clears the active list only when this stays zero.
                    ++UIElement.hitTestCount;
                    // check for UIElements
                    UIElement element = UIElement.hitTestCache[i].collider.gameObject.GetComponent<UIElement>();
                    if (element != null)
                    {
                        // With two examined hits, the second overwrites this.
                        UIElement.hitTestOwner = element;
                        // The select group runs before the gesture group on the same active list,
                        // so gesture checks see the select group's results.
                        ActivateElementCheck(element.selectGroup, inputData);
                        ActivateElementCheck(element.gestureGroup, inputData);
                        // add parent ui elements
                        HoverParentUIElements(UIElement.hitTestOwner);
                    }
                    else
                    {
                        if (warnOnNonUIHit) Debug.LogWarning("Raycast Hit non-UI element.");
                    }
                } else
                {
                    Debug.LogWarning("Something tried to use the ignored layer for UI!");
                }
                
            }
            else
            {
                break;
            }
        }
    }
    /// <summary>
    /// Re-runs the gesture check on each previously active element's select group; an element none
    /// of whose group members became active gets OnMove and drops to hover.
    /// </summary>
    void HoverElementsUpdate(InputData hoverData)
    {
        // Called from Update after activeElements was emptied, so the snapshot holds only elements
        // an earlier camera slot activated, and it replaces the snapshot Update's closing cancel
        // loop reads.
        tempActiveElements.Clear();
        if (activeElements != null)
        {
            tempActiveElements.AddRange(activeElements);
            activeElements.Clear();
        }
        foreach (UIElement e in tempActiveElements)
        {
            ActivateElementCheck(e.selectGroup, hoverData);
            if (!e.selectGroup.Exists(activeElements.Contains))
            {
                e.OnMove(hoverData);
                hoverElements.Add(e);
            }
        }
    }
    
   
   
    /// <summary>
    /// Drops null entries before calling InputIgnored so no removed element is called.
    /// </summary>
    void Disable()
    {
        ignoreInputElements.RemoveAll(e => e == null);
        foreach (UIElement e in ignoreInputElements)
            e.InputIgnored();
    }

    /// <summary>
    /// Has no body, so Awake and OnPostLoad add nothing beyond what Disable and the instance
    /// assignment do.
    /// </summary>
    void Enable()
    {
    }

   
    void Update()
    {
        ignoreInputElements.RemoveAll(e => e == null || !e.UI_ignoreInputEnabled);
        

        // If any of these lists is null the whole frame is skipped, including the running flag.
        if (inputCameras != null && activeElements != null && hoverElements != null)
        {
            // A priority is a slot of priorityLayers (later slots win), so an element below the
            // first slot is dropped. With no priority layers nothing is dropped.
            int minimumPriority = priorityLayers.Length > 0 ? 0 : int.MinValue;
            ignoreInputElements.RemoveAll(e => e.layerPriority < minimumPriority);

            activeElements.RemoveAll(e => e.layerPriority < minimumPriority);
            // Every active element must be won again this frame; the snapshot lets the closing
            // loop cancel the ones that are not.
            tempActiveElements.Clear();
            tempActiveElements.AddRange(activeElements);
            activeElements.Clear();
            foreach (UIElement e in tempActiveElements)
            {
                e.OnMove(null);
            }

            
            // Reads as null or (not disabled and OnMove(null)): OnMove runs on each enabled hover
            // element, which is removed when it returns true, while disabled ones stay without a
            // call.
            hoverElements.RemoveAll(e => e == null || !e.disabled && e.OnMove(null));

            // Taken before this frame's input runs, so every camera compares against the state
            // the last frame left.
            UIElement.preInputData.Copy(UIElement.inputData);

            UIElement.inputData.running = true;

            // Counts every slot including null ones; reaching inputCameras.Length ends the loop,
            // as the for condition would anyway.
            int inputs = 0;
            
            if (dontDetectInputOnTransition && uiMenuManager != null && uiMenuManager.defaultMenu != null && uiMenuManager.defaultMenu.transitionState != UITransitionState.IDLE)
            {
                foreach (UIElement e in ignoreInputElements)
                    e.InputIgnored();
            }
            else
            {
                
                // check input
                {
                    // INPUT

                    // mouse    
                    if (UIInput.IsElementActive(UIInput.Actions.SUBMIT_START))
                    {
                        // get input
                        UIElement.inputData.Set(UIInput.Actions.CANCEL, Input.GetMouseButton(1));
                        // Right button feeds CANCEL and left feeds SUBMIT. Button 3 feeds both
                        // RIGHT and DOWN, and button 4 both UP and START, so holding button 3
                        // sends -1 horizontally and 1 vertically in ActiveElementUpdate.
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT, Input.GetMouseButton(0));
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT_LEFT, Input.GetMouseButton(2));
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT_RIGHT, Input.GetMouseButton(3));
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT_UP, Input.GetMouseButton(4));
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT_DOWN, Input.GetMouseButton(3));
                        UIElement.inputData.Set(UIInput.Actions.SUBMIT_START, Input.GetMouseButton(4));

                        for (int i = 0; i < inputCameras.Length; ++i)
                        {
                            if (inputCameras[i] != null)
                            {
                                if (inputCameras[i].camera == null)
                                {
                                    if (!string.IsNullOrEmpty(inputCameras[i].cameraTag))
                                    {
                                        // Returns one active object with the tag; if it has no
                                        // Camera, camera stays null and the lookup runs again next
                                        // frame.
                                        GameObject cameraGO = GameObject.FindGameObjectWithTag(inputCameras[i].cameraTag);
                                        if (cameraGO != null)
                                        {
                                            inputCameras[i].camera = cameraGO.GetComponent<Camera>();
                                        }
                                    }
                                }

                                // An inactive camera is skipped, yet the buttons are still read
                                // again for the next slot.
                                if (inputCameras[i].camera != null && inputCameras[i].camera.isActiveAndEnabled)
                                {                                    
                                    Ray inputRay = inputCameras[i].camera.ScreenPointToRay(Input.mousePosition);

                                    if (inputCameras[i].layers != 0)
                                    {
                                        // CLICK ELEMENTS                                        
                                        UIElement.inputData.inputRay = inputRay;
                                        UIElement.inputData.cameraIndex = i;
                                        UIElement.inputData.layerMask = inputCameras[i].layers;

                                        // cancel input
                                        foreach (UIElement e in UIElement.preInputData.disabledElements)
                                        {
                                            // The first previously disabled element that accepts
                                            // cancel consumes CANCEL, is disabled and enabled
                                            // again, and ends the search.
                                            if (e != null && e.OnCancel(UIElement.inputData))
                                            {
                                                UIElement.inputData.Disable(UIInput.Actions.CANCEL);
                                                e.Disable();
                                                e.Enable();
                                                break;
                                            }
                                        }
                                        
                                        // inputting
                                        if (UIElement.preInputData.running)
                                        {
                                            // Only the first active element is updated; an empty
                                            // list passes null, which ActiveElementUpdate ignores.
                                            ActiveElementUpdate(activeElements.Count > 0 ? activeElements[0] : null, UIElement.inputData);
                                        }
                                        else if (hoverElements.Count > 0)
                                        {
                                            HoverElementsUpdate(UIElement.inputData);
                                        } else
                                        {
                                            // no elements hovering, check for new
                                            UIElement.hitTestCount = 0;
                                            // When every hit lands on the disabled UI layer, or
                                            // nothing is hit, hitTestCount stays zero and the
                                            // active list is cleared.
                                            ActivateElementCheck(UIElement.inputData);

                                            if (UIElement.hitTestCount == 0)
                                                activeElements.Clear();
                                        }
                                    }

                                }

                                // Reads the buttons again after each camera slot, so an action one
                                // camera used up is there for the next.
                                UIElement.inputData.Set(UIInput.Actions.CANCEL, Input.GetMouseButton(1));
                                UIElement.inputData.Set(UIInput.Actions.SUBMIT, Input.GetMouseButton(0));
                                UIElement.inputData.Set(UIInput.Actions.SUBMIT_LEFT, Input.GetMouseButton(2));
                                UIElement.inputData.Set(UIInput.Actions.SUBMIT_RIGHT, Input.GetMouseButton(3));
                                // SUBMIT_DOWN and SUBMIT_START are not read again here, so later
                                // slots see them as earlier slots left them.
                                UIElement.inputData.Set(UIInput.Actions.SUBMIT_UP, Input.GetMouseButton(4));
                            }

                            ++inputs;

                            if (inputs == inputCameras.Length)
                                break;
                        }
                    }
                }
            }

            // An element active at the start of the frame and no longer hit is cancelled.
            foreach (UIElement e in tempActiveElements)
            {
                // The return value of OnCancel is not used here.
                if (!activeElements.Contains(e))
                    e.OnCancel(UIElement.inputData);
            }

            UIElement.inputData.running = false;
        }
    }
    /// <summary>
    /// Clears input state without raycasting: active elements get OnMove(null) but no OnCancel, and
    /// tempActiveElements keeps them afterward.
    /// </summary>
    public void Flush()
    {
        ignoreInputElements.RemoveAll(e => e == null || !e.UI_ignoreInputEnabled);

        activeElements.RemoveAll(e => e == null);

        tempActiveElements.Clear();
        tempActiveElements.AddRange(activeElements);
        activeElements.Clear();

        foreach (UIElement e in tempActiveElements)
            e.OnMove(null);

        // Keeps only disabled hover elements, unlike Update, which keeps enabled ones whose OnMove
        // returns false.
        hoverElements.RemoveAll(e => e == null || !e.disabled);
    }
}   
