<?php
namespace Custom\Controllers;

/**
 * Development controller of the PHP Stub Generator. Called as /cc/ZalvaLinDocumentor/all, it
 * prints, as PHP source, a stub of every class and interface that the site declares in its
 * RightNow namespaces: namespace, name, parent, interfaces, constants, public properties and
 * public methods with their parameters and defaults, with empty bodies.
 */
class ZalvaLinDocumentor extends \RightNow\Controllers\Base
{
    public function __construct()
    {
        parent::__construct();
    }

    public function all()
    {
        $namespaces = array();
        foreach (array_merge(get_declared_interfaces(), get_declared_classes()) as $name) {
            $class = new \ReflectionClass($name);
            if (strpos($class->getNamespaceName(), 'RightNow') === 0) {
                $namespaces[$class->getNamespaceName()][] = $class;
            }
        }
        ksort($namespaces);

        echo "<?php\n";
        foreach ($namespaces as $namespace => $classes) {
            echo "namespace $namespace {\n";
            foreach ($classes as $class) {
                echo $this->classStub($class);
            }
            echo "}\n";
        }
    }

    private function classStub(\ReflectionClass $class)
    {
        $stub = '    ';
        if ($class->isInterface()) {
            $stub .= 'interface ';
        } else {
            $stub .= ($class->isAbstract() ? 'abstract ' : '') . ($class->isFinal() ? 'final ' : '') . 'class ';
        }
        $stub .= $class->getShortName();

        $parent = $class->getParentClass();
        if ($parent) {
            $stub .= ' extends \\' . $parent->getName();
        }
        $interfaces = $class->getInterfaceNames();
        if ($parent) {
            $interfaces = array_diff($interfaces, $parent->getInterfaceNames());
        }
        if ($interfaces) {
            $stub .= ($class->isInterface() ? ' extends \\' : ' implements \\') . implode(', \\', $interfaces);
        }
        $stub .= "\n    {\n";

        foreach ($class->getReflectionConstants() as $constant) {
            if ($constant->getDeclaringClass()->getName() === $class->getName()) {
                $stub .= '        const ' . $constant->getName() . ' = ' . var_export($constant->getValue(), true) . ";\n";
            }
        }
        foreach ($class->getProperties(\ReflectionProperty::IS_PUBLIC) as $property) {
            if ($property->getDeclaringClass()->getName() === $class->getName()) {
                $stub .= '        public ' . ($property->isStatic() ? 'static ' : '') . '$' . $property->getName() . ";\n";
            }
        }
        foreach ($class->getMethods(\ReflectionMethod::IS_PUBLIC) as $method) {
            if ($method->getDeclaringClass()->getName() !== $class->getName()) {
                continue;
            }
            $parameters = array();
            foreach ($method->getParameters() as $parameter) {
                $text = ($parameter->isPassedByReference() ? '&' : '') . ($parameter->isVariadic() ? '...' : '') . '$' . $parameter->getName();
                if ($parameter->isDefaultValueAvailable()) {
                    $text .= ' = ' . ($parameter->isDefaultValueConstant() ? $parameter->getDefaultValueConstantName() : var_export($parameter->getDefaultValue(), true));
                }
                $parameters[] = $text;
            }
            $bodiless = $class->isInterface() || $method->isAbstract();
            $stub .= '        ' . ($method->isAbstract() && !$class->isInterface() ? 'abstract ' : '') . 'public ' . ($method->isStatic() ? 'static ' : '')
                . 'function ' . $method->getName() . '(' . implode(', ', $parameters) . ')' . ($bodiless ? ";\n" : " {}\n");
        }

        return $stub . "    }\n";
    }
}
