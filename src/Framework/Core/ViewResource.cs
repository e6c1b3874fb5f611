/*
 * Loads prefabs from a Resources folder, one for each value of the enum TEnum, caches them in a
 * static dictionary and hands out fresh clones of them. A prefab's path is the folder string
 * followed by the enum value's name. Load sets the folder and fills the cache, Select loads one
 * prefab on demand and clones it, and the Attach methods clone, name, move under a parent and
 * deactivate. A single component, found in the scene or created on demand, holds the folder path.
 * Statics belong to each closed generic type, so every TEnum keeps its own cache and instance.
 */
namespace SoldeTro
{
    using System.Collections.Generic;

    using UnityEngine;

    public class ViewResource<TEnum> : MonoBehaviour
    {
        #region private varaibles

        private static ViewResource<TEnum> instance = null;

        /// <summary>
        /// Maps each ID to its prefab, or to null when Resources.Load found nothing; that null is
        /// cached too, so later Selects do not retry and log again.
        /// </summary>
        private static Dictionary<TEnum, GameObject> resourceDictionary = new Dictionary<TEnum, GameObject>();

        private string resourcesFilePath;

        #endregion private varaibles

        #region properties

        /// <summary>
        /// Reuses a component already in the scene, otherwise creates a GameObject named "obj" and
        /// adds the component, so callers get one even in an empty scene.
        /// </summary>
        public static ViewResource<TEnum> Instance
        {
            get
            {
                if (ViewResource<TEnum>.instance == null)
                {
                    ViewResource<TEnum>.instance = FindObjectOfType(typeof(ViewResource<TEnum>)) as ViewResource<TEnum>;
                }

                if (ViewResource<TEnum>.instance == null)
                {
                    GameObject gameObject = new GameObject("obj");
                    ViewResource<TEnum>.instance = gameObject.AddComponent(typeof(ViewResource<TEnum>)) as ViewResource<TEnum>;
                }

                return ViewResource<TEnum>.instance;
            }
        }

        private int MaxTEnum
        {
            get
            {
                // Ordinals from 0 up to this count are visited by AttachAll and LoadResourceAll:
                // an enum with 5 defined values gives 3, so ordinals 0, 1 and 2. ConvertToEnum
                // turns ordinals into values, so the loop relies on values being consecutive from
                // 0.
                return System.Enum.GetValues(typeof(TEnum)).Length - 2;
            }
        }

        #endregion properties

        #region methods

        #region public methods

        /// <summary>
        /// Clones the prefab of each ordinal in the MaxTEnum range, skips IDs without a prefab and
        /// returns the clones keyed by ID, all inactive and placed at the parent's position.
        /// </summary>
        public static Dictionary<TEnum, GameObject> AttachAll(Transform parent)
        {
            Dictionary<TEnum, GameObject> result = new Dictionary<TEnum, GameObject>();

            for (int i = 0; i < ViewResource<TEnum>.Instance.MaxTEnum; i++)
            {
                var enumID = ViewResource<TEnum>.Instance.ConvertToEnum(i);
                GameObject resource = ViewResource<TEnum>.Select(enumID);
                if (resource)
                {
                    resource.name = enumID.ToString();
                    resource.transform.position = parent.position;
                    resource.transform.SetParent(parent);
                    resource.SetActive(false);

                    result.Add(enumID, resource);
                }
            }

            return result;
        }

        public static Dictionary<TEnum, GameObject> AttachResources(TEnum[] resIDs, Transform parent)
        {
            Dictionary<TEnum, GameObject> result = new Dictionary<TEnum, GameObject>();

            for (int i = 0; i < resIDs.Length; i++)
            {
                GameObject resource = ViewResource<TEnum>.Select(resIDs[i]);
                if (resource)
                {
                    resource.name = resIDs[i].ToString();
                    resource.transform.position = parent.position;
                    resource.transform.SetParent(parent);
                    resource.SetActive(false);

                    // A repeated ID in resIDs makes Dictionary.Add throw on its second clone.
                    result.Add(resIDs[i], resource);
                }
            }

            return result;
        }

        public static GameObject AttachResource(TEnum resID, Transform parent)
        {
            GameObject resource = ViewResource<TEnum>.Select(resID);
            if (resource)
            {
                resource.name = resID.ToString();
                resource.transform.position = parent.position;
                resource.transform.SetParent(parent);
                resource.SetActive(false);
            }
            return resource;
        }

        public static void Load(string resourcesFolderPath = "")
        {
            // A different folder means the cached prefabs came from another path, so the cache is
            // emptied before reloading; with the same folder the cache stays and LoadResourceAll
            // returns at once.
            if (ViewResource<TEnum>.Instance.resourcesFilePath != resourcesFolderPath)
            {
                ViewResource<TEnum>.Clear();    // 다른 경로로 읽은 리소스는 버리고 다시 읽습니다.
            }
            ViewResource<TEnum>.Instance.resourcesFilePath = resourcesFolderPath;
            ViewResource<TEnum>.LoadResourceAll();
        }

        public static void Clear()
        {
            ViewResource<TEnum>.resourceDictionary.Clear();
        }

        public static GameObject Select(TEnum resID)
        {
            ViewResource<TEnum>.LoadResource(resID);

            // LoadResource has just made sure the key exists, so a missing prefab shows up here as
            // a null value rather than a missing key.
            GameObject loadRes = ViewResource<TEnum>.resourceDictionary[resID];

            if (loadRes == null)
            {
                Debug.Log(">> SoldeTro : 리소스를 얻는데 실패하였습니다. 프리팹 파일의 이름과 경로를 확인하세요.[Path::Resources/" + ViewResource<TEnum>.Instance.resourcesFilePath + resID.ToString() + "]");
                return null;
            }

            // Each call returns a new clone; the cached prefab itself is not handed out.
            return Instantiate(loadRes);
        }

        #endregion public methods

        #region unity methods

        // 스크립트 초기화시 리소스들을 로드합니다.
        protected void Awake()
        {
            // Runs with whatever folder path is set at that moment; a later Load with a different
            // path clears the cache and reloads.
            ViewResource<TEnum>.LoadResourceAll();
        }

        #endregion unity methods

        #region private methods

        private static void LoadResourceAll()
        {
            // Converting -1 only serves to get a TEnum value whose type name is printed in the log
            // lines.
            TEnum typeInstance = (TEnum)System.Enum.ToObject(typeof(TEnum), -1);
            System.Type typeOf = typeInstance.GetType();

            Debug.Log(typeOf.ToString());

            // Any cached entry, even one added by a single Select, makes this return early; the
            // remaining IDs are then loaded one by one on their first Select.
            if (ViewResource<TEnum>.resourceDictionary.Count > 0)
            {
                Debug.Log(">> SoldeTro::" + typeOf.ToString() + "의 모든 리소스가 이미 메모리에 있습니다.");
                return;
            }

            for (int i = 0; i < ViewResource<TEnum>.Instance.MaxTEnum; i++)
            {
                ViewResource<TEnum>.LoadResource(ViewResource<TEnum>.Instance.ConvertToEnum(i));
            }

            Debug.Log(">> SoldeTro::" + typeOf.ToString() + "의 모든 리소스를 메모리에 읽어들였습니다.");
        }

        private static void LoadResource(TEnum resID)
        {
            if (!ViewResource<TEnum>.resourceDictionary.ContainsKey(resID))
            {
                // The path is a plain concatenation, so the folder string needs its own trailing
                // slash: folder "UI/" with ID Title loads Resources/UI/Title.
                ViewResource<TEnum>.resourceDictionary.Add(resID, Resources.Load(ViewResource<TEnum>.Instance.resourcesFilePath + resID.ToString()) as GameObject);
            }
        }

        private TEnum ConvertToEnum(int i)
        {
            return (TEnum)System.Enum.ToObject(typeof(TEnum), i);
        }

        #endregion private methods

        #endregion methods
    }
}
