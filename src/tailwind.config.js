/** @type {import('tailwindcss').Config} */
module.exports = {
  content: ['./**/*.razor.cs', '!./bin/**', '!./obj/**'],
  theme: {
    extend: {
      colors: {
        // Placeholder brand colour: the brand's own value is not in the project.
        prime: { DEFAULT: '#0b3d6b', 500: '#dbe8f5' },
      },
      boxShadow: {
        '3xl': '0 20px 50px -12px rgba(0, 0, 0, 0.25)',
      },
    },
  },
  plugins: [require('@tailwindcss/typography')],
};
