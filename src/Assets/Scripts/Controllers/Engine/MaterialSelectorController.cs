/*
 * Lazily built singleton that caches Unity shaders keyed by MaterialSelector.ShaderTypeE. The
 * first read of Instance runs Init, which looks up four shaders by path and flags the instance as
 * ready; GetShader then serves them from the dictionary without further lookups.
 */
using Assets.Scripts.SceneObjects;
using UnityEngine;

using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Controllers.Engine
{
    public class MaterialSelectorController
    {
        bool _isInit = false;
        private static MaterialSelectorController _instance = new MaterialSelectorController();

        public static MaterialSelectorController Instance
        {
            get
            {
                if(!_instance._isInit)
                {
                    Init();
                }
                return _instance;
            }
        }

        private static void Init()
        {
            // A shader that Shader.Find cannot locate is left out and Init still sets _isInit, so
            // GetShader returns null for that type and no second lookup is made.
            _instance.AddShaderToLibrary(MaterialSelector.ShaderTypeE.BlendVertexColor);
            _instance.AddShaderToLibrary(MaterialSelector.ShaderTypeE.AdditiveVertexColor);
            _instance.AddShaderToLibrary(MaterialSelector.ShaderTypeE.DiscardedVertexColor);
            _instance.AddShaderToLibrary(MaterialSelector.ShaderTypeE.SolidVertexColor);
            _instance._isInit = true;
        }

        private void AddShaderToLibrary(MaterialSelector.ShaderTypeE shaderType)
        {
            if (!_shaderDict.ContainsKey(shaderType))
            {
                Shader shader = Shader.Find(GetShaderPath(shaderType));
                if (shader != null)
                {
                    _shaderDict.Add(shaderType, shader);
                }
            }
        }

        public static string GetShaderPath(MaterialSelector.ShaderTypeE shaderType)
        {
            // The path is the prefix plus the enum member name, so BlendVertexColor maps to
            // "tk2d/BlendVertexColor".
            return "tk2d/" + shaderType.ToString();
        }

        public Shader GetShader(MaterialSelector.ShaderTypeE shaderType)
        {
            Shader shader = null;
            // Reads the singleton's dictionary, not this object's; a type that was never cached
            // yields null.
            if (_instance._shaderDict.ContainsKey(shaderType))
            {
                _instance._shaderDict.TryGetValue(shaderType, out shader);
            }
            return shader;
        }

        Dictionary<MaterialSelector.ShaderTypeE, Shader> _shaderDict = new Dictionary<MaterialSelector.ShaderTypeE, Shader>();
    }
}
